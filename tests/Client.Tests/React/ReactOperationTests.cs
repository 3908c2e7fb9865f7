/*
 * Exercises the React services that change state on the trade server shared through
 * TradeServerFixture, checking each reply code and then the records the server holds afterwards.
 * The constructor logs on as React and reopens the plug-in window before every test, so each test
 * starts from freshly built user data. Server records are read back by attribute, through Hold or
 * fixture.Server.Records. Several tests take a list before placing an order and check that a
 * later, merged query leaves that earlier list unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ReactService.Service;
using ReactService.VO;
using SYSCommon.Library;
using Xunit;

namespace Client.Tests.React
{
    /// <summary>
    /// The React services that change the stand-in's state: market and limit orders, withdrawal,
    /// stop-loss/profit, delivery and spot delivery (user 1001 holds 10 of AU as holding 3001;
    /// the spot pending order with bill 8001 lists 50 of AU).
    /// </summary>
    [Collection("TradeServer")]
    public class ReactOperationTests
    {
        /// <summary>
        /// Fixture shared by every test in the "TradeServer" collection; it gives the logon and
        /// read access to the records the server holds.
        /// </summary>
        private readonly TradeServerFixture fixture;

        public ReactOperationTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            // Logs on first, then OpenWindow clears the in-memory user data and reloads it, so
            // nothing that an earlier test placed in memory carries over.
            fixture.LogOn("React");
            ReactQueryTests.OpenWindow();
        }

        private XElement Hold(string holdNO)
        {
            // Single throws when no record, or more than one record, carries that HN, so a missing
            // or duplicated holding fails the test. An absent attribute casts to null and matches
            // nothing.
            return fixture.Server.Records("React", "Holds").Single(r => (string)r.Attribute("HN") == holdNO);
        }

        [Fact]
        public void MarketOpenAddsAHoldingAndATradeAndTheSideSumsIt()
        {
            // Buy of 4 at 380.7; the next lines check that it opened a position.
            OrderSConditionVO order = new OrderSConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 380.7, OrderQuantity = 4, OrderType = 1 };
            Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
            // The new position is a separate detail row beside 3001, so there are two detail rows,
            // while the side sum below is a single row of 10 + 4 = 14.
            Assert.Equal(2, new HoldDetailQueryService().QueryHoldDetailBySync().Count);
            // The held trade 4001 plus the trade this order produced.
            Assert.Equal(2, fixture.Server.Records("React", "Trades").Count);
            Assert.Equal(14, Assert.Single(new HoldQueryService().QueryHoldBySync()).Quantity);
        }

        [Fact]
        public void HoldsHandedOutStayAsTheyWereWhenALaterQueryMerges()
        {
            // Taken before the order, when the single holding is still 10.
            var before = new HoldQueryService().QueryHoldBySync();
            OrderSConditionVO order = new OrderSConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 380.7, OrderQuantity = 4, OrderType = 1 };
            Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
            Assert.Equal(14, Assert.Single(new HoldQueryService().QueryHoldBySync()).Quantity);
            // The list handed out earlier must still read 10 after the later query reads 14.
            Assert.Equal(10, Assert.Single(before).Quantity);
        }

        [Fact]
        public void TradesHandedOutStayAsTheyWereWhenALaterQueryMerges()
        {
            // Holds only trade 4001 when it is taken.
            var before = new TradeQueryService().QueryTradeSync();
            OrderSConditionVO order = new OrderSConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 380.7, OrderQuantity = 4, OrderType = 1 };
            Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
            Assert.Equal(2, new TradeQueryService().QueryTradeSync().Count);
            // The earlier list still holds the single trade 4001 even though the later query
            // returns two.
            Assert.Equal(4001, Assert.Single(before).TradeNO);
        }

        [Fact]
        public void ALogOnWithFiveHundredTradesCachedAsksOnlyForNewerOnes()
        {
            string config = Path.Combine(Environment.CurrentDirectory, "ReactModule", "Config");
            OrderSConditionVO order = new OrderSConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 380.7, OrderQuantity = 1, OrderType = 1 };
            try
            {
                // 499 new trades plus the held 4001 reach 500, the count named in the test.
                for (int i = 0; i < 499; i++)
                {
                    Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
                }
                Assert.Equal(500, new TradeQueryService().QueryTradeSync().Count);
                // The 501st trade, placed after the count has reached 500.
                Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
                Assert.Equal(501, new TradeQueryService().QueryTradeSync().Count);

                // Clears user data and reloads it, so the 501 below must be rebuilt from the
                // *_trade.buf cache plus whatever the logon asks the server for.
                ReactQueryTests.OpenWindow();
                Assert.Equal(501, new TradeQueryService().QueryTradeSync().Count);
                // A second query must not add the cached trades again.
                Assert.Equal(501, new TradeQueryService().QueryTradeSync().Count);
            }
            finally
            {
                // Removes the trade buffers so later window loads in the collection do not start
                // from these 501 trades.
                foreach (string buffer in Directory.GetFiles(config, "*_trade.buf"))
                {
                    File.Delete(buffer);
                }
            }
        }

        [Fact]
        public void MarketCloseReducesTheHoldingButNotBelowZero()
        {
            // Closes 4 of holding 3001's 10.
            OrderSConditionVO close = new OrderSConditionVO { CommodityID = "AU", BuySell = 2, OrderPrice = 380.5, OrderQuantity = 4, OrderType = 2, HoldingID = 3001 };
            Assert.Equal(0, new OrderSService().OrderSBySync(close).Result.RetCode);
            // 10 − 4 = 6 left on the server.
            Assert.Equal("6", (string)Hold("3001").Attribute("HQ"));

            // 7 is more than the 6 now left, so the same close is refused with -7.
            close.OrderQuantity = 7;
            var refused = new OrderSService().OrderSBySync(close);
            Assert.Equal(-7, refused.Result.RetCode);
            // The message is the local text for "-7" from SysErrorCode, not text sent by the
            // server.
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-7"), refused.Result.RetMessage);
        }

        [Fact]
        public void LimitOrderAddsAnOrderAndWithdrawalMarksItWithdrawn()
        {
            OrderXConditionVO order = new OrderXConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 379, OrderQuantity = 2 };
            Assert.Equal(0, new OrderXService().OrderXBySync(order).Result.RetCode);
            // The held order 5001 plus the new limit order.
            Assert.Equal(2, new AllOrderQueryService().QueryAllOrderSync().Count);

            // Withdraws the order held from the start (5001), not the one just placed.
            Assert.Equal(0, new WithDrawOrderService().WithDrawOrderBySync(new WithDrawOrderConditionVO { OrderNO = 5001 }).Result.RetCode);
            Assert.Equal("3", (string)fixture.Server.Records("React", "Orders").Single(r => (string)r.Attribute("ON") == "5001").Attribute("OS"));
        }

        [Fact]
        public void StopLossAndProfitAreSetAndWithdrawn()
        {
            SetLossProfitConditionVO set = new SetLossProfitConditionVO { CommodityID = "AU", HoldingID = 3001, BuySellType = 1, StopLossPrice = 370, StopProfitPrice = 390 };
            Assert.Equal(0, new SetLossProfitService().SetLossProfitBySync(set).Result.RetCode);
            // The set is seen through the detail query, which returns only holding 3001 with
            // stop-loss 370.
            Assert.Equal(370, Assert.Single(new HoldDetailQueryService().QueryHoldDetailBySync()).StopLossPrice);

            WithdrawLossProfitConditionVO withdraw = new WithdrawLossProfitConditionVO { CommodityID = "AU", HoldID = 3001, WithdrawType = 1 };
            Assert.Equal(0, new WithdrawLossProfitService().WithdrawLossProfitBySync(withdraw).Result.RetCode);
            // Withdraw type 1 clears only the stop-loss to "0"; the stop-profit 390 stays.
            Assert.Equal("0", (string)Hold("3001").Attribute("SL"));
            Assert.Equal("390", (string)Hold("3001").Attribute("SP"));
        }

        [Fact]
        public void DeliveryApplyTakesFromTheHoldingAndIsPaidOrWithdrawn()
        {
            // Delivers 3 of holding 3001's 10, leaving 7.
            var apply = new DeliveryApplyService().DeliveryApplyBySync(new DeliveryApplyConditionVO { HoldID = 3001, DeliveryQty = 3, BillID = "7001" });
            Assert.Equal(0, apply.Result.RetCode);
            Assert.Equal("7", (string)Hold("3001").Attribute("HQ"));
            // The held application 6001 plus this one.
            Assert.Equal(2, new DeliveryApplyQueryService().QueryDeliveryApplyBySync().Count);

            // Pays the new application by the ApplyID returned in the reply, then withdraws 6001.
            Assert.Equal(0, new PaymentService().PaymentBySync(new PaymentConditionVO { DeliveryApplyID = apply.Result.ApplyID }).Result.RetCode);
            Assert.Equal(0, new DeliveryWithDrawService().DeliveryWithDrawBySync(new DeliveryWithDrawConditionVO { DeliveryNO = 6001 }).Result.RetCode);
            // After the payment and the withdrawal, exactly one application record remains on the
            // server, and its DT is "2".
            XElement left = Assert.Single(fixture.Server.Records("React", "DeliveryApplies"));
            Assert.Equal("2", (string)left.Attribute("DT"));
        }

        [Fact]
        public void SpotDeliveryApplyDelistsFromAPendingOrder()
        {
            Assert.Equal(2, new SpotPendingOrderQueryService().QuerySpotPendingOrderBySync().Count);
            // Delists 20 from bill 8001, which lists 50.
            SpotDeliveryApplyConditionVO delist = new SpotDeliveryApplyConditionVO { CommodityID = "AU", BuySell = 1, BillID = "8001", DelistQty = 20, DelistPrice = 381, DelistMember = "2001" };
            Assert.Equal(0, new SpotDeliveryApplyService().SpotDeliveryApplyBySync(delist).Result.RetCode);
            // 50 − 20 = 30 still listed.
            Assert.Equal("30", (string)fixture.Server.Records("React", "SpotPendingOrders").Single(r => (string)r.Attribute("BIS") == "8001").Attribute("DQ"));
            // The delisting is also recorded as a delivery application beside 6001.
            Assert.Equal(2, new DeliveryApplyQueryService().QueryDeliveryApplyBySync().Count);

            // 31 is more than the 30 left, so this is refused with -7.
            delist.DelistQty = 31;
            Assert.Equal(-7, new SpotDeliveryApplyService().SpotDeliveryApplyBySync(delist).Result.RetCode);
        }
    }
}

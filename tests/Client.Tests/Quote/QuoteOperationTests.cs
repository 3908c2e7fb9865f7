/*
 * Exercises the Quote services that change the test server's records and checks each change both
 * through the client's own queries and through the records the fixture's server holds. Each test
 * gets a new instance, so the constructor's logon and fresh user data run before every test. The
 * counts asserted assume the seeded start: one holding 3001 of 10 AU, one order 5001, one trade
 * 4001 and one delivery application 6001. Counts after an action are the seed plus what the test
 * added, for example two holdings after one opening order. The order-query test leaves trade cache
 * files behind and deletes them itself, so they do not reach other tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuoteService;
using QuoteService.Service;
using QuoteService.VO;
using SYSCommon.Library;
using Xunit;

namespace Client.Tests.Quote
{
    /// <summary>
    /// The Quote services that change the stand-in's state: market and limit orders, withdrawal,
    /// stop-loss/profit and delivery (user 1001 holds 10 of AU as holding 3001).
    /// </summary>
    [Collection("TradeServer")]
    public class QuoteOperationTests
    {
        private readonly TradeServerFixture fixture;

        /// <summary>
        /// Logs on again, points the Quote memory at the fixture's channel through the helper
        /// shared with QuoteQueryTests, and replaces user 1001's data with an empty UserDataVO.
        /// Without that, lists cached by an earlier test would be merged into this test's query
        /// results.
        /// </summary>
        public QuoteOperationTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Quote");
            QuoteQueryTests.UseCommunicate(fixture.Communicate("Quote"));
            QuoteMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO();
        }

        /// <summary>
        /// Looks up the server's record for one holding by its HN attribute; Single throws if there
        /// is none or more than one, which fails the test.
        /// </summary>
        private XElement Hold(string holdNO)
        {
            return fixture.Server.Records("Quote", "Holds").Single(r => (string)r.Attribute("HN") == holdNO);
        }

        [Fact]
        public void MarketOpenAddsAHoldingAndATrade()
        {
            // OrderType 1 opens a new position, so buying 3 AG adds a second holding beside AU
            // 3001 and a second trade beside seed trade 4001.
            OrderSConditionVO order = new OrderSConditionVO { CommodityID = "AG", BuySell = 1, OrderPrice = 4821, OrderQuantity = 3, OrderType = 1 };
            Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
            var holds = new HoldDetailQueryService().QueryHoldDetailBySync();
            Assert.Equal(2, holds.Count);
            Assert.Equal(2, fixture.Server.Records("Quote", "Trades").Count);

            // The trade (newest first) carries the filled market order it belongs to and the holding it opened.
            var trade = new TradeQueryService().QueryTradeSync()[0];
            Assert.Equal("AG", trade.CommodityID);
            // Single also proves that exactly one order has CommissionType 1; the seed order 5001
            // is not that one.
            Assert.Equal(new AllOrderQueryService().QueryAllOrderSync().Single(o => o.CommissionType == 1).OrderNO, trade.OrderNO);
            Assert.Equal(holds.Single(h => h.CommodityID == "AG").HoldNO, trade.HoldNO);
        }

        [Fact]
        public void ALogOnWithFiveHundredTradesCachedAsksOnlyForNewerOnes()
        {
            // The folder where the trade cache files named *_trade.buf are found; the finally
            // block clears them so no other test reads them back.
            string config = Path.Combine(Environment.CurrentDirectory, "QuoteModule", "Config");
            OrderSConditionVO order = new OrderSConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 380.7, OrderQuantity = 1, OrderType = 1 };
            try
            {
                // Seed trade 4001 plus 499 market orders makes 500 trades; the next order takes
                // the list to 501.
                for (int i = 0; i < 499; i++)
                {
                    Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
                }
                Assert.Equal(500, new TradeQueryService().QueryTradeSync().Count);
                Assert.Equal(0, new OrderSService().OrderSBySync(order).Result.RetCode);
                Assert.Equal(501, new TradeQueryService().QueryTradeSync().Count);

                // A later logon starts with new user data, which reads the cache file back.
                QuoteMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO();
                Assert.Equal(501, new TradeQueryService().QueryTradeSync().Count);
                // Querying twice after the reload shows that trades read from the cache file and
                // trades fetched from the server are not counted twice: the total stays 501, not
                // 1002.
                Assert.Equal(501, new TradeQueryService().QueryTradeSync().Count);
            }
            finally
            {
                // Runs even when an assertion fails, so a later UserDataVO does not start from
                // this test's 501 trades.
                foreach (string buffer in Directory.GetFiles(config, "*_trade.buf"))
                {
                    File.Delete(buffer);
                }
            }
        }

        [Fact]
        public void MarketCloseReducesTheHoldingButNotBelowZero()
        {
            // BuySell 2 with OrderType 2 closes against holding 3001: 10 held minus 4 leaves HQ 6.
            OrderSConditionVO close = new OrderSConditionVO { CommodityID = "AU", BuySell = 2, OrderPrice = 380.5, OrderQuantity = 4, OrderType = 2, HoldingID = 3001 };
            Assert.Equal(0, new OrderSService().OrderSBySync(close).Result.RetCode);
            Assert.Equal("6", (string)Hold("3001").Attribute("HQ"));

            // Closing 7 more than the 6 left is refused with -7, and the service replaces the
            // server's message with the local SysErrorCode text for -7.
            close.OrderQuantity = 7;
            var refused = new OrderSService().OrderSBySync(close);
            Assert.Equal(-7, refused.Result.RetCode);
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-7"), refused.Result.RetMessage);
        }

        [Fact]
        public void LimitOrderAddsAnOrderAndWithdrawalMarksItWithdrawn()
        {
            OrderXConditionVO order = new OrderXConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 379, OrderQuantity = 2 };
            Assert.Equal(0, new OrderXService().OrderXBySync(order).Result.RetCode);
            Assert.Equal(2, new AllOrderQueryService().QueryAllOrderSync().Count);

            // Withdraws the seed order 5001, not the new one; the server then shows status 3 on
            // that order's record.
            Assert.Equal(0, new WithDrawOrderService().WithDrawOrderBySync(new WithDrawOrderConditionVO { OrderNO = 5001 }).Result.RetCode);
            Assert.Equal("3", (string)fixture.Server.Records("Quote", "Orders").Single(r => (string)r.Attribute("ON") == "5001").Attribute("OS"));
        }

        [Fact]
        public void AnOrderListHandedOutStaysAsItWasWhenALaterOrderIsMerged()
        {
            var shown = new AllOrderQueryService().QueryAllOrderSync();
            Assert.Equal(0, new OrderXService().OrderXBySync(new OrderXConditionVO { CommodityID = "AU", BuySell = 1, OrderPrice = 379, OrderQuantity = 2 }).Result.RetCode);
            Assert.Equal(2, new AllOrderQueryService().QueryAllOrderSync().Count);
            // The list taken before the new order is a separate copy, so merging the later order
            // does not grow it past its single entry.
            Assert.Single(shown);
        }

        [Fact]
        public void StopLossAndProfitAreSetAndWithdrawn()
        {
            SetLossProfitConditionVO set = new SetLossProfitConditionVO { CommodityID = "AU", HoldingID = 3001, BuySellType = 1, StopLossPrice = 370, StopProfitPrice = 390 };
            Assert.Equal(0, new SetLossProfitService().SetLossProfitBySync(set).Result.RetCode);
            Assert.Equal(370, Assert.Single(new HoldDetailQueryService().QueryHoldDetailBySync()).StopLossPrice);

            // WithdrawType 1 clears only the stop-loss price: SL goes to 0 while the stop-profit
            // price of 390 stays.
            WithdrawLossProfitConditionVO withdraw = new WithdrawLossProfitConditionVO { CommodityID = "AU", HoldID = 3001, WithdrawType = 1 };
            Assert.Equal(0, new WithdrawLossProfitService().WithdrawLossProfitBySync(withdraw).Result.RetCode);
            Assert.Equal("0", (string)Hold("3001").Attribute("SL"));
            Assert.Equal("390", (string)Hold("3001").Attribute("SP"));
        }

        [Fact]
        public void DeliveryApplyTakesFromTheHoldingAndIsPaidOrWithdrawn()
        {
            // Applying for 3 of holding 3001 takes them off the holding (10 to 7) and adds a
            // second application beside seed 6001.
            var apply = new DeliveryApplyService().DeliveryApplyBySync(new DeliveryApplyConditionVO { HoldID = 3001, DeliveryQty = 3, BillID = "7001" });
            Assert.Equal(0, apply.Result.RetCode);
            Assert.Equal("7", (string)Hold("3001").Attribute("HQ"));
            Assert.Equal(2, new DeliveryApplyQueryService().QueryDeliveryApplyBySync().Count);

            Assert.Equal(0, new PaymentService().PaymentBySync(new PaymentConditionVO { DeliveryApplyID = 6001 }).Result.RetCode);
            // Withdrawing the new application by the ApplyID from its reply removes its record, so
            // a single application is left, carrying DT 3.
            Assert.Equal(0, new DeliveryWithDrawService().DeliveryWithDrawBySync(new DeliveryWithDrawConditionVO { DeliveryNO = apply.Result.ApplyID }).Result.RetCode);
            XElement left = Assert.Single(fixture.Server.Records("Quote", "DeliveryApplies"));
            Assert.Equal("3", (string)left.Attribute("DT"));
        }
    }
}

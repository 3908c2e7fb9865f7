using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.Interface;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO;
using DirectsellService;
using DirectsellService.Service.DirectsellDeliveryService;
using DirectsellService.Service.DirectsellTradeService;
using DirectsellService.VO;
using DirectsellService.VO.DirectsellDeliveryVO;
using DirectsellService.VO.DirectsellTradeVO;
using SYSCommon.Library;
using Xunit;

namespace Client.Tests.Directsell
{
    /// <summary>
    /// Shares one fixture and its server with the other classes in this collection. xUnit does not
    /// run these tests in parallel with each other.
    /// </summary>
    [Collection("TradeServer")]
    public class DirectsellServiceTests
    {
        private readonly TradeServerFixture fixture;

        public DirectsellServiceTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Directsell");
            UseServer("http://127.0.0.1:" + TradeServerFixture.Port + "/Directsell/");
            // TradeQueryNeedsTheUsersData removes this entry and gets null back, so the
            // constructor must add it again for every test.
            DirectsellMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO { UserID = "1001" };
        }

        private static void UseServer(string url)
        {
            ICommunicate communicate = new CommunicateHttpXML.Communicate.HTTPCommunicate(url, url, UtilLog.Enum.ELogIdentify.DirectsellTrade);
            // Both channel names share one connection, so trade and delivery services reach the
            // same module.
            DirectsellMemoryData.GetInstance().DirectsellCommunicates = new Dictionary<string, ICommunicate> { { "DirectsellTrader", communicate }, { "DirectsellDelivery", communicate } };
        }

        private XElement Held(string table, string key, string value)
        {
            return fixture.Server.Records("Directsell", table).Single(r => (string)r.Attribute(key) == value);
        }

        [Fact]
        public void TradeQueriesReturnTheUsersRecords()
        {
            // Compared as an ordered sequence, so the trades must come back as 9001 followed by
            // 9002.
            Assert.Equal(new long[] { 9001, 9002 }, new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO()).Select(t => t.TradeNo));
            Assert.Equal(20590.00, Assert.Single(new TradeSumQueryService().QueryTradeSumSync()).OrderFee);
            Assert.Equal("2", Assert.Single(new TradeSumMaxQueryService().QueryTradeSumMaxSync()).TransferDirection);
        }

        [Fact]
        public void ForcedCloseTradeSumMaxQueryAnswers()
        {
            List<TradeSumMaxResultCollectionVO> sums = null;
            using (System.Threading.ManualResetEvent answered = new System.Threading.ManualResetEvent(false))
            {
                // The callback receives an object, so a result of any other type turns into null
                // and the Single check below fails.
                new TradeSumMaxQueryService().TryQueryTradeSumMaxAsync(o => { sums = o as List<TradeSumMaxResultCollectionVO>; answered.Set(); });
                // Waits up to ten seconds for the callback and fails the test instead of hanging
                // if no answer arrives.
                Assert.True(answered.WaitOne(10000));
            }
            Assert.Equal("2", Assert.Single(sums).TransferDirection);
        }

        [Fact]
        public void DeliveryQueriesReturnWhatIsHeld()
        {
            Assert.Equal(new[] { "上海", "天津" }, new BreedPropQueryService().QueryBreedPropBySync(new BreedPropQueryConditionVO { BreedID = "B01" })[0].KeyValue.KeyValueVOList.Select(v => v.Value));
            Assert.Equal(0, new DeliveryBillQueryService().DeliveryBillQueryBySync(new DeliveryBillQueryConditionVO { billID = "W001" }).Result.RetCode);
            DeliveryBilllistQueryResponseVO bills = new DeliveryBilllistQueryService().QueryDeliveryBilllistQueryBySync(new DeliveryBilllistQueryConditionVO { commodityID = "D001", quantity = 20 });
            Assert.Equal("上海", Assert.Single(bills.ResultList.ResultCollection).BillPropertyList.KeyValueVOList[0].propertyValue);
            Assert.Equal(6, Assert.Single(new DeliveryCommDataQueryService().QueryDeliveryCommodityDataBySync(new DeliveryCommDataQueryConditionVO { CommodityID = "D002" })).ShenBaoQty);
            Assert.Equal(5, new DeliveryHoldQueryService().DeliveryHoldQueryBySync(new DeliveryHoldQueryConditionVO { commodityID = "D001" }).Result.HoldBuy);
            Assert.Equal("交收申报", Assert.Single(new DeliveryNodeTimeQueryService().QueryDeliveryNodeTimeBySync()).TraderNodeName);
            Assert.Equal(new long[] { 8101, 8102 }, new DeliveryOrderQueryService().QueryDeliveryOrderBySync().Select(o => o.OrderNO));
            Assert.Equal("6001", Assert.Single(new DeliverySettleapplyQueryService().QuerySettleapplyBySync()).ApplyID);
            Assert.Equal("1002", Assert.Single(new DeliverySettlematchQueryService().QuerySettlematchBySync()).Seller);
            Assert.Equal(5, new DeliveryStatusQueryService().QueryDeliveryStatusBySync().SystemStatus);
        }

        [Fact]
        public void DeliveryHoldTotalsAboveTheShortRangeComeBackAsReported()
        {
            DeliveryHoldQueryResultVO hold = new DeliveryHoldQueryService().DeliveryHoldQueryBySync(new DeliveryHoldQueryConditionVO { commodityID = "D002" }).Result;
            // Both totals are above 32767, the largest signed 16-bit value, so they only come back
            // intact if nothing on the path narrows them to that range.
            Assert.Equal(40000, hold.HoldBuy);
            Assert.Equal(35000, hold.HoldSell);
        }

        [Fact]
        public void DelistTakesFromTheQuoteAndWithdrawalMarksTheOrder()
        {
            DelistOrderResponseVO delist = new DelistOrderService().DelistOrderBySync(new DelistOrderConditionVO { DelistType = 1, DidingNO = "8001", DidingQuantity = 5, TimeConsuming = "3" });
            Assert.Equal(0, delist.Result.RetCode);
            // Delisting 5 must lower the quote's remaining quantity to 15. The new order takes its
            // key from the reply.
            Assert.Equal("15", (string)Held("DeliveryQuotes", "ON", "8001").Attribute("OQ"));
            Assert.Equal("5", (string)Held("DeliveryOrders", "ON", delist.Result.OrderNO).Attribute("OQ"));

            Assert.Equal(0, new DeliveryWithDrawService().DeliveryWithDrawBySync(new DeliveryWithDrawConditionVO { OrderNo = delist.Result.OrderNO }).Result.RetCode);
            // After withdrawal the order stays in the table, with its status set to "4" rather
            // than being removed.
            Assert.Equal("4", (string)Held("DeliveryOrders", "ON", delist.Result.OrderNO).Attribute("OS"));
        }

        [Fact]
        public void SettleApplicationIsAddedAndDeletedAndMatchOperated()
        {
            new DeliverySettleappAddService().DeliverySettleappAddBySync(new DeliverySettleappAddConditionVO { commodityID = "D001", commodityName = "螺纹钢", BuySellFlag = "1", AllQuantity = 10, NormalQuantity = 10 });
            List<string> applies = new DeliverySettleapplyQueryService().QuerySettleapplyBySync().Select(a => a.ApplyID).ToList();
            // The seeded application 6001 plus the one just added.
            Assert.Equal(2, applies.Count);
            // Deleting the second entry, the new one, must leave only the seeded 6001.
            Assert.Equal(0, new DeliverySettleappDelService().DeliverySettleappDelBySync(new DeliverySettleappDelConditionVO { applyID = applies[1] }).Result.RetCode);
            Assert.Equal("6001", Assert.Single(new DeliverySettleapplyQueryService().QuerySettleapplyBySync()).ApplyID);

            Assert.Equal(0, new DeliverySettlematchOpService().DeliverySettlematchOpBySync(new DeliverySettlematchOpConditionVO { pairID = "6101", operate = "1", buyOrSell = "1" }).Result.RetCode);
            Assert.Equal(1, Assert.Single(new DeliverySettlematchQueryService().QuerySettlematchBySync()).MatchStatus);
        }

        [Fact]
        public void GageCancelAndUnlockTakeTheQuantityOff()
        {
            Assert.Equal(0, new GageApplyCancelService().GageApplyCancelBySync(new GageApplyCancelRequestVO { CommodityID = "D001", ApplicationQty = 5 }).Result.RetCode);
            // Cancelling 5 must lower the applied quantity to 15.
            Assert.Equal("15", (string)Held("GageApplies", "COI", "D001").Attribute("AQ"));
            Assert.Equal(0, new UnlockHoldRecordService().UnlockHoldRecordBySync(new UnlockHoldRecordRequestVO { CommodityID = "D001", Quantity = 2 }).Result.RetCode);
            // Unlocking 2 from a locked quantity of 3 leaves 1. The next test asks to unlock 9
            // from that same 3.
            Assert.Equal("1", (string)Held("Holds", "COI", "D001").Attribute("LHQ"));
        }

        [Fact]
        public void NegativeRetCodeTakesTheLocalText()
        {
            UnlockHoldRecordResponseVO unlock = new UnlockHoldRecordService().UnlockHoldRecordBySync(new UnlockHoldRecordRequestVO { CommodityID = "D001", Quantity = 9 });
            Assert.Equal(-7, unlock.Result.RetCode);
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-7"), unlock.Result.RetMessage);
            // The refused unlock leaves the locked quantity at 3.
            Assert.Equal("3", (string)Held("Holds", "COI", "D001").Attribute("LHQ"));

            DeliveryWithDrawResponseVO filled = new DeliveryWithDrawService().DeliveryWithDrawBySync(new DeliveryWithDrawConditionVO { OrderNo = "8102" });
            // Order 8102 cannot be withdrawn, and the reply carries the NotEnough text.
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-7"), filled.Result.RetMessage);
            // -5 is NoRecord: no bill has the key "NONE".
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-5"), new DeliveryBillQueryService().DeliveryBillQueryBySync(new DeliveryBillQueryConditionVO { billID = "NONE" }).Result.RetMessage);
        }

        [Fact]
        public void TradeQueryNeedsTheUsersData()
        {
            DirectsellMemoryData.GetInstance().HtUserDataInfo.Remove("1001");
            Assert.Null(new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO()));
        }

        [Fact]
        public void NoReplyGivesNullOrAnEmptyList()
        {
            UseServer("http://127.0.0.1:1/");
            Assert.Null(new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO()));
            Assert.Null(new DelistOrderService().DelistOrderBySync(new DelistOrderConditionVO { DidingNO = "8001", DidingQuantity = 1 }));
            // The commodity-data query returns an empty list when there is no reply, while the
            // other two services return null.
            Assert.Empty(new DeliveryCommDataQueryService().QueryDeliveryCommodityDataBySync(new DeliveryCommDataQueryConditionVO()));
        }
    }
}

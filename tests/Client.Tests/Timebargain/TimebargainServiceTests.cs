/*
 * Tests the Timebargain trade and delivery services against the server's Timebargain data for user
 * 1001. The constructor logs on, clears the user data, opens the trade plug-in window so that its
 * Load rebuilds it, keeps the resulting UserDataVO, and then points both Timebargain channels at
 * the server. Tests check the replies, the records the server holds after orders and withdrawals,
 * and what the services keep in userData: cached lists, update times and the last trade ID. Some
 * tests first add records to the server with fixture.Hold, or remove the user's data, to reach
 * other branches.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.Interface;
using SYSCommon;
using SYSCommon.Library;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainService;
using TimebargainService.Enum;
using TimebargainService.Service.TimebargainDeliveryService;
using TimebargainService.Service.TimebargainTradeService;
using TimebargainService.VO;
using TimebargainService.VO.TimebargainDeliveryVO;
using TimebargainService.VO.TimebargainTradeVO;
using Xunit;

namespace Client.Tests.Timebargain
{
    [Collection("TradeServer")]
    public class TimebargainServiceTests
    {
        private readonly TradeServerFixture fixture;
        /// <summary>
        /// The UserDataVO that the services write into; tests read its HtDataInfo lists, update
        /// times and LastTradeID directly.
        /// </summary>
        private readonly UserDataVO userData;

        public TimebargainServiceTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Timebargain");
            // The trade window's load creates the user's data that the user queries and orders keep.
            TimebargainMemoryData.GetInstance().HtUserDataInfo.Clear();
            TimebargainTradeTradePlugin.TimebargainTradeTradePlugin plugin = new TimebargainTradeTradePlugin.TimebargainTradeTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                form.Show();
            }
            // Fetched after the window has loaded, so it is the instance the load created and not
            // one cleared above.
            userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            UseServer("http://127.0.0.1:" + TradeServerFixture.Port + "/Timebargain/");
        }

        private static void UseServer(string url)
        {
            ICommunicate communicate = new CommunicateHttpXML.Communicate.HTTPCommunicate(url, url, UtilLog.Enum.ELogIdentify.TimebarginTrade);
            // One channel serves both keys, so trade and delivery services reach the same server
            // path.
            TimebargainMemoryData.GetInstance().TimebargainCommunicates = new Dictionary<string, ICommunicate> { { "TimebargainTrader", communicate }, { "TimebargainDelivery", communicate } };
        }

        private XElement Held(string table, string key, string value)
        {
            // Single fails unless exactly one record in the table has that attribute value.
            return fixture.Server.Records("Timebargain", table).Single(r => (string)r.Attribute(key) == value);
        }

        private static OrderConditionVO Order(string commodityID, long quantity)
        {
            // Every order built here is a buy at 6190; only the commodity and the quantity vary.
            return new OrderConditionVO { CommodityID = commodityID, BuySell = 1, Price = 6190, Quantity = quantity };
        }

        [Fact]
        public void TradeQueriesReturnWhatIsHeld()
        {
            // Names are compared in the order the service returns them.
            Assert.Equal(new[] { "白糖1701", "棉花1701" }, new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO()).Select(c => c.CommodityName));
            // The sell price of the first price level in T002's quote.
            Assert.Equal(15645, Assert.Single(new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO { CommodityID = "T002" })).BSPQ.BuySellPriceQtyVOList[0].SellPrice);
            Assert.Equal("T001", Assert.Single(new DirectfirmCommodityQueryService().QueryDirectfirmCommodityInfoBySync()).CommodityID);
            // VirtualFunds comes back as text, while UsableFund below is a number.
            Assert.Equal("500000.00", new FirmInfoQueryService().QueryFirmInfoBySync().VirtualFunds);
            Assert.Equal(480000.00, new FirmSumInfoQueryService().QueryFirmSumInfoBySync().UsableFund);
            Assert.Equal(25, new OrderBuySellQtyQueryService().OrderBuySellQtyQuerySync(new OrderBuySellQtyQueryConditionVO { CommodityID = "T001", BuySell = 2, Price = 6196 }).Result.Quantity);
            Assert.Equal(5, new SystemStatusQueryService().SystemStatusQuerySync().Result.SystemStatus);
            Assert.NotNull(new SysTimeQueryService().QuerySysTimeBySync().Result.Number);
            Assert.Equal(61700, Assert.Single(new TradeSumQueryService().QueryTradeSumSync()).OrderFee);
        }

        [Fact]
        public void MarketInfoSetsTheProfitLossCountType()
        {
            // Reset to 0 so that the assertion after the query shows the market-info query set it
            // to 1, not an earlier test.
            CommonMemoryData.GetInstance().PLCountType = 0;
            Assert.Equal(0, new MarketInfoQueryService().MarketInfoQueryBySync().Result.RetCode);
            Assert.Equal(1, CommonMemoryData.GetInstance().PLCountType);
        }

        [Fact]
        public void UserQueriesKeepTheirRecordsAndUpdateTime()
        {
            Assert.Equal(3001, Assert.Single(new OrderQueryService().QueryOrderSync()).OrderNo);
            // A full order query replaces the "-1" update time; compare the commodity-filtered
            // holding queries, which leave it at "-1".
            Assert.NotEqual("-1", userData.OrderUpdateTime);
            Assert.Equal(10, Assert.Single(new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO { CommodityID = "T001" })).HoldQty);
            Assert.Equal(4001, Assert.Single(new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO())).HoldNo);
            Assert.NotEqual("-1", userData.HoldDetailUpdateTime);
            Assert.Equal(5001, Assert.Single(new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO())).TradeNo);
            // Assert.Same: a query with RecordCount 10 returns the very list kept under TradeData,
            // not a copy.
            Assert.Same(userData.HtDataInfo[EUserDataName.TradeData.ToString()], new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO { RecordCount = 10 }));
        }

        [Fact]
        public void HoldListsHandedOutStayAsTheyWereWhenALaterQueryMerges()
        {
            // Both lists are taken before T002 is held, when each has one row.
            List<HoldSumResultCollectionVO> sums = new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO());
            List<HoldDetailResultCollectionVO> details = new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO());
            HoldT002();

            // After HoldT002 each query returns two rows, while the earlier lists keep their
            // single T001 row.
            Assert.Equal(2, new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO()).Count);
            Assert.Equal(2, new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO()).Count);
            Assert.Equal("T001", Assert.Single(sums).CommodityID);
            Assert.Equal(4001, Assert.Single(details).HoldNo);
        }

        [Fact]
        public void HoldQueriesForOneCommodityGiveItsHoldingsAndLeaveTheUpdateTime()
        {
            HoldT002();
            // Filtering by commodity returns only that commodity's holding: 4001 for T001, 4002
            // for T002.
            Assert.Equal(4001, Assert.Single(new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO { CommodityID = "T001" })).HoldNo);
            Assert.Equal(4002, Assert.Single(new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO { CommodityID = "T002" })).HoldNo);
            // A filtered detail query does not move the update time, so it stays "-1"; the sum
            // query below behaves the same.
            Assert.Equal("-1", userData.HoldDetailUpdateTime);
            Assert.Equal(10, Assert.Single(new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO { CommodityID = "T001" })).HoldQty);
            Assert.Equal(3, Assert.Single(new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO { CommodityID = "T002" })).HoldQty);
            Assert.Equal("-1", userData.HoldSumUpdateTime);
        }

        private void HoldT002()
        {
            // Adds one T002 holding of 3 for user 1001 to both tables, so the sum and detail
            // queries agree.
            fixture.Hold("Timebargain", "HoldSums", new[] { new XElement("R", new XAttribute("U", "1001"), new XAttribute("COI", "T002"), new XAttribute("BS", "2"), new XAttribute("HQ", "3")) });
            fixture.Hold("Timebargain", "HoldDetails", new[] { new XElement("R", new XAttribute("U", "1001"), new XAttribute("HN", "4002"), new XAttribute("COI", "T002"), new XAttribute("BS", "2"), new XAttribute("HQ", "3")) });
        }

        [Fact]
        public void OrderIsAddedAndKeptAndWithdrawalMarksIt()
        {
            OrderResponseVO order = new OrderService().OrderBySync(Order("T002", 3));
            Assert.Equal(0, order.Result.RetCode);
            // The server keeps the new order with a balance of 3, its full quantity.
            Assert.Equal("3", (string)Held("Orders", "ON", order.Result.OrderNO).Attribute("BAL"));
            // The cast assumes OrderData holds a List<OrderResultCollectionVO>; at this point it
            // contains only the order just placed.
            List<OrderResultCollectionVO> kept = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            Assert.Equal(1, Assert.Single(kept).Status);

            List<OrderResponseVO> batch = new OrderPreService().OrderBySync(new List<OrderConditionVO> { Order("T001", 1), Order("T001", 2) });
            // The same list reference grows from 1 to 3, so the batch appended its two orders to
            // the list already kept.
            Assert.Equal(3, kept.Count);
            // Withdraws the second batch order, using the OrderNO from its reply.
            Assert.Equal(0, new OrderWithDrawService().OrderWithDrawBySync(new OrderWithDrawConditionVO { OrderNo = batch[1].Result.OrderNO }).Result.RetCode);
            Assert.Equal("4", (string)Held("Orders", "ON", batch[1].Result.OrderNO).Attribute("OS"));
        }

        [Fact]
        public void DeliveryQueriesReturnWhatIsHeld()
        {
            // Breed B01 has two key values in the first result.
            Assert.Equal(2, new BreedPropQueryService().QueryBreedPropBySync(new BreedPropQueryConditionVO { BreedID = "B01" })[0].KeyValue.KeyValueVOList.Count);
            Assert.Equal("交收申报", Assert.Single(new DeliveryNodeTimeQueryService().QueryDeliveryNodeTimeBySync()).TraderNodeName);
            Assert.Equal(2101, Assert.Single(new DeliveryOrderQueryService().QueryDeliveryOrderBySync()).OrderNO);
            Assert.Equal(5, new DeliveryStatusQueryService().QueryDeliveryStatusBySync().SystemStatus);
            Assert.Equal(10, Assert.Single(new GageBillQtyQueryService().QueryGageBillQtyBySync()).GoFrozenQty);
            Assert.Equal("广西", Assert.Single(new OrderDeliveryPropQueryService().QueryOrderDeliveryPropBySync(new OrderDeliveryPropQueryConditionVO { OrderNO = "2101" })).PropertyValue);

            object quotes = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The callback stores the result before it signals, so quotes is set once WaitOne
                // returns true.
                new DeliveryCommDataQueryService().QueryDeliveryCommodityDataByAsync(new DeliveryCommDataQueryConditionVO { CommodityID = "T001" }, o => { quotes = o; done.Set(); });
                // WaitOne fails the test if the callback has not run within 10 seconds.
                Assert.True(done.WaitOne(10000));
            }
            Assert.Equal(20, Assert.Single((List<DeliveryCommDataResultCollectionVO>)quotes).ShenBaoQty);
        }

        [Fact]
        public void DelistAndDeliveryOrderAddOrdersAndWithdrawalMarksThem()
        {
            DelistOrderResponseVO delist = new DelistOrderService().DelistOrderBySync(new DelistOrderConditionVO { DelistType = 1, DidingNO = "2001", DidingQuantity = 8 });
            Assert.Equal(0, delist.Result.RetCode);
            // Delisting 8 from quote 2001 leaves its OQ at 12 on the server.
            Assert.Equal("12", (string)Held("DeliveryQuotes", "ON", "2001").Attribute("OQ"));

            OrderDeliveryResponseVO delivery = new OrderDeliveryService().OrderDeliveryBySync(new OrderDeliveryConditionVO { CommodityID = "T001", BuySell = 1, ApplyQuantity = 6 });
            Assert.Equal(0, delivery.Result.RetCode);
            // The delivery order is kept with the applied quantity, 6.
            Assert.Equal("6", (string)Held("DeliveryOrders", "ON", delivery.Result.OrderNO).Attribute("OQ"));

            // The delist's OrderNO is withdrawn and then found in DeliveryOrders, so the delist
            // itself created a delivery order record.
            Assert.Equal(0, new DeliveryWithDrawService().DeliveryWithDrawBySync(new DeliveryWithDrawConditionVO { OrderNo = delist.Result.OrderNO }).Result.RetCode);
            Assert.Equal("4", (string)Held("DeliveryOrders", "ON", delist.Result.OrderNO).Attribute("OS"));
        }

        [Fact]
        public void PushedTradeIsAddedOnceAndMovesTheLastTradeID()
        {
            TradeDetailQueryService service = new TradeDetailQueryService();
            TradeDetailResultCollectionVO held = Assert.Single(service.QueryTradeSync(new TradeDetailQueryConditionVO()));
            // One new trade (5009) and one already held (5001).
            List<TradeDetailResultCollectionVO> pushed = new List<TradeDetailResultCollectionVO> { new TradeDetailResultCollectionVO { TradeNo = 5009, CommodityID = "T001" }, new TradeDetailResultCollectionVO { TradeNo = 5001 } };

            // Worked case: held [5001] plus pushed [5009, 5001] gives [5001, 5009]; the duplicate
            // is dropped, the held object stays first, the pushed list is left with only 5009, and
            // LastTradeID moves to 5009.
            List<TradeDetailResultCollectionVO> all = service.HandleTradeInfo(userData, pushed);
            Assert.Equal(new long[] { 5001, 5009 }, all.Select(t => t.TradeNo));
            Assert.Same(held, all[0]);
            Assert.Equal(5009, Assert.Single(pushed).TradeNo);
            Assert.Equal(5009, userData.LastTradeID);
        }

        [Fact]
        public void TradeQueryReadsItsOwnCacheNotDirectsellsOfTheSameUserAndDay()
        {
            // Directsell's window writes its trade cache once the user has more than 500 trades.
            fixture.Hold("Directsell", "Trades", Enumerable.Range(1, 501).Select(i => new XElement("R", new XAttribute("U", "1001"), new XAttribute("TN", 10000 + i), new XAttribute("ON", 20000 + i), new XAttribute("COI", "D001"))));
            // Clearing makes the Directsell window's load rebuild the data and write its trade
            // cache for the 501 trades.
            DirectsellService.DirectsellMemoryData.GetInstance().HtUserDataInfo.Clear();
            PluginService.DirectsellTradePlugin plugin = new PluginService.DirectsellTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                form.Show();
            }
            // A relative file name, so it resolves against the working directory; the name is made
            // of trade day, user and buffer suffix.
            string directsellCache = DirectsellService.DirectsellMemoryData.GetInstance().TradeDay + "_1001_" + DirectsellService.Constans.TRADEBUFFER;
            try
            {
                Assert.True(File.Exists(directsellCache));
                // Both modules share the trade day, so their cache names differ only in the buffer
                // suffix.
                Assert.Equal(TimebargainMemoryData.GetInstance().TradeDay, DirectsellService.DirectsellMemoryData.GetInstance().TradeDay);
                // The Timebargain query returns its one trade, 5001, not the 501 Directsell
                // trades, and the Directsell file is still there afterwards.
                Assert.Equal(5001, Assert.Single(new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO())).TradeNo);
                Assert.True(File.Exists(directsellCache));
            }
            finally
            {
                File.Delete(directsellCache);
            }
        }

        [Fact]
        public void ListenerWritesTheOrderCacheOnceMoreThan500OrdersChanged()
        {
            // Deleted first so that the polling below waits for a fresh write; File.Delete does
            // not throw when the file is absent.
            string cache = Path.Combine(System.Environment.CurrentDirectory, "TimebargainModule", "Config", TimebargainMemoryData.GetInstance().TradeDay + "_1001_orderBuffer.buf");
            File.Delete(cache);
            // 501 more orders of the user on the server, beside the one it holds.
            fixture.Hold("Timebargain", "Orders", Enumerable.Range(1, 501).Select(i => new XElement("R", new XAttribute("U", "1001"), new XAttribute("ON", 10000 + i), new XAttribute("COI", "T001"))));
            OrderQueryService service = new OrderQueryService();
            // The held order 3001 plus the 501 added, 502 in all.
            Assert.Equal(502, service.QueryOrderSync().Count);

            // The listener runs in the background; the loop polls for up to 100 × 100 ms, then
            // waits one more second so the write can finish.
            service.ListenStart();
            for (int i = 0; i < 100 && !File.Exists(cache); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(1000);

            // The cache holds the update time, then 17 strings per order.
            int strings = 0;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(cache)))
            {
                // Reads length-prefixed strings until the end of the stream, counting each one.
                for (; reader.BaseStream.Position < reader.BaseStream.Length; strings++)
                {
                    reader.ReadString();
                }
            }
            // 1 + 502 × 17 = 8535 strings.
            Assert.Equal(1 + 502 * 17, strings);
        }

        [Fact]
        public void NegativeRetCodeTakesTheLocalText()
        {
            // Commodity "NONE" is refused with -5; the message is the local text, and nothing is
            // kept under OrderData.
            OrderResponseVO order = new OrderService().OrderBySync(Order("NONE", 1));
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-5"), order.Result.RetMessage);
            Assert.False(userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()));

            // A delivery application of 11 is refused with -7.
            OrderDeliveryResponseVO delivery = new OrderDeliveryService().OrderDeliveryBySync(new OrderDeliveryConditionVO { CommodityID = "T001", BuySell = 1, ApplyQuantity = 11 });
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-7"), delivery.Result.RetMessage);
            OrderWithDrawService withdraw = new OrderWithDrawService();
            // Withdraws order 3001 once; the repeated withdrawal below is refused with -7.
            withdraw.OrderWithDrawBySync(new OrderWithDrawConditionVO { OrderNo = "3001" });
            Assert.Equal(SysErrorCode.GetErrorMessageByErrorCode("-7"), withdraw.OrderWithDrawBySync(new OrderWithDrawConditionVO { OrderNo = "3001" }).Result.RetMessage);
        }

        [Fact]
        public void UserQueriesNeedTheUsersData()
        {
            // Without user 1001's data, the queries that keep records return null, while placing
            // an order still returns a reply with a Result.
            TimebargainMemoryData.GetInstance().HtUserDataInfo.Remove("1001");
            Assert.Null(new OrderQueryService().QueryOrderSync());
            Assert.Null(new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO()));
            Assert.NotNull(new OrderService().OrderBySync(Order("T001", 1)).Result);
        }

        [Fact]
        public void BatchOrdersPlacedWithoutTheUsersDataStillAnswer()
        {
            TimebargainMemoryData.GetInstance().HtUserDataInfo.Remove("1001");
            List<OrderResponseVO> batch = new OrderPreService().OrderBySync(new List<OrderConditionVO> { Order("T001", 1), Order("T001", 2) });
            // The batch still reaches the server: the second order is held with a balance of 2.
            Assert.Equal("2", (string)Held("Orders", "ON", batch[1].Result.OrderNO).Attribute("BAL"));
        }

        [Fact]
        public void NoReplyGivesNullOrAnEmptyList()
        {
            // Port 1 on the loopback address gives no reply.
            UseServer("http://127.0.0.1:1/");
            Assert.Empty(new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO()));
            Assert.Null(new OrderQueryService().QueryOrderSync());
            // The order service returns null for the whole reply, not a reply with an empty
            // Result.
            Assert.Null(new OrderService().OrderBySync(Order("T001", 1)));
        }
    }
}

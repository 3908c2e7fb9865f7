using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.Interface;
using IssueService;
using IssueService.Service;
using IssueService.Service.IssueOperateService;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;
using Xunit;

namespace Client.Tests.Issue
{
    /// <summary>
    /// The business services against the stand-in: the error path they share (the actions
    /// themselves are driven through their pages and dialogs in IssueBusinessTests).
    /// </summary>
    [Collection("TradeServer")]
    public class IssueServiceTests
    {
        private readonly TradeServerFixture fixture;

        public IssueServiceTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Issue");
            ICommunicate communicate = fixture.Communicate("Issue");
            IssueMemoryData.GetInstance().IssueCommunicates = new Dictionary<string, ICommunicate> { { "IssueTrader", communicate }, { "IssuePurchase", communicate }, { "IssueDelivery", communicate } };
            IssueMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO();
        }

        private List<XElement> Held(string table)
        {
            return fixture.Server.Records("Issue", table);
        }

        [Fact]
        public void RefusedRequestCarriesTheLocalErrorText()
        {
            // More than the 60 deliverable: the stand-in refuses with -7 and the service puts
            // SysErrorCode's text in place of the server's message.
            IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO.IssueDeliveryApplyResponseVO reply = new IssueDeliveryApplyService().IssueDeliveryApplyBySync(new IssueDeliveryApplyConditionVO { CommodityID = "I002", WarehouseID = "W01", DeliveryQty = "61", DeliveryDate = "2026-12-20" });
            Assert.Equal(-7, reply.Result.RetCode);
            Assert.Equal(SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode("-7"), reply.Result.RetMessage);
            Assert.DoesNotContain(Held("Deliveries"), r => (string)r.Attribute("COI") == "I002");
        }

        [Fact]
        public void OrderTakenWithoutUserDataStillGivesTheServersReply()
        {
            // The server takes the order; with no user data in memory only the caching is skipped.
            IssueMemoryData.GetInstance().HtUserDataInfo.Remove("1001");
            IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.OrderResponseVO reply = new OrderService().OrderBySync(new OrderConditionVO { CommodityID = "I001", BuySell = 1, Price = 50, Quantity = 5 });
            Assert.True(reply.Result.RetCode > 0);
            Assert.Contains(Held("Orders"), r => (string)r.Attribute("ON") == reply.Result.OrderNO);
        }

        [Fact]
        public void RefusedConditionOrderGivesTheServersReply()
        {
            // The stand-in takes no conditional orders and refuses one with -4; the caller gets that
            // reply with its code and the local text for it.
            IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.ConditionOrderResponseVO reply = new ConditionOrderService().ConditionOrderBySync(new ConditionOrderConditionVO { ConCommodityID = "I001", OrderConmmodityID = "I001", ConditionPrice = 50, OrderPrice = 50, OrderQuantity = 5 });
            Assert.Equal(-4, reply.Result.RetCode);
            Assert.Equal(SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode("-4"), reply.Result.RetMessage);
        }

        [Fact]
        public void OrderCacheFileIsReadBackInANewSession()
        {
            string cache = string.Format("{0}/IssueModule/Config/{1}_{2}_{3}", System.Environment.CurrentDirectory, IssueMemoryData.GetInstance().TradeDay, "1001", "orderBuffer.buf");
            // The listener writes under IssueModule, which is ISSUEModule only on a case-blind file
            // system; a folder made for it here goes again, as its name would shadow ISSUEModule.
            string folder = Path.GetDirectoryName(cache);
            bool made = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            try
            {
                File.Delete(cache);
                IssueMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO { UserID = "1001", OrderBufferPath = cache };
                fixture.Hold("Issue", "Orders", Enumerable.Range(1, 501).Select(i => new XElement("R", new XAttribute("U", "1001"), new XAttribute("ON", 10000 + i), new XAttribute("COI", "I001"))));
                OrderQueryService first = new OrderQueryService();
                Assert.Equal(504, first.QueryOrderSync().Count);
                first.ListenStart();
                FormTestHelpers.Pump(() => File.Exists(cache));
                // The listener writes while it holds the cached list's lock.
                lock (IssueMemoryData.GetInstance().GetUserDataInfo().HtDataInfo[IssueService.Enum.EUserDataName.OrderData.ToString()]) { }

                // A new session reads the cache; the reset stand-in then holds only its three seed
                // orders, as an incremental reply since the cached time would hold none of the 501.
                fixture.LogOn("Issue");
                IssueMemoryData.GetInstance().HtUserDataInfo["1001"] = new UserDataVO { UserID = "1001", OrderBufferPath = cache };
                List<IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.OrderResultCollectionVO> orders = new OrderQueryService().QueryOrderSync();
                Assert.Equal(504, orders.Count);
                Assert.Contains(orders, o => o.OrderNo == 10501);
            }
            finally
            {
                File.Delete(cache);
                if (made)
                {
                    Directory.Delete(Path.GetDirectoryName(folder), true);
                }
            }
        }
    }
}

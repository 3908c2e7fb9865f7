using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CommunicateInterface.Zenvovel.Interface;
using IssueService;
using IssueService.Service.IssueOperateService;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;
using Xunit;

namespace Client.Tests.Issue
{
    /// <summary>
    /// The business services against the stand-in: the add / remove / change each action makes,
    /// and the error path the services share.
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
        public void PurchaseIsAddedAndDeletingRemovesIt()
        {
            Assert.True(new IssuePurchaseService().IssuePurchaseBySync(new IssuePurchaseConditionVO { TrustPlanID = "302", CommodityID = "I003", IssueQty = "20" }).Result.RetCode >= 0);
            XElement purchase = Held("PurchaseOrders").Single(r => (string)r.Attribute("TPI") == "302");
            Assert.Equal("20", (string)purchase.Attribute("OQ"));

            Assert.True(new IssueDeletepurchaseService().IssueDeletepurchaseBySync(new IssueDeletepurchaseConditionVO { PurchaseID = (string)purchase.Attribute("PI") }).Result.RetCode >= 0);
            Assert.DoesNotContain(purchase, Held("PurchaseOrders"));
        }

        [Fact]
        public void DeliveryApplicationIsAddedThenConfirmed()
        {
            Assert.True(new IssueDeliveryApplyService().IssueDeliveryApplyBySync(new IssueDeliveryApplyConditionVO { CommodityID = "I002", WarehouseID = "W01", DeliveryQty = "30", DeliveryDate = "2026-12-20" }).Result.RetCode >= 0);
            XElement delivery = Held("Deliveries").Single(r => (string)r.Attribute("COI") == "I002");
            Assert.Equal("0", (string)delivery.Attribute("DS"));

            Assert.True(new IssueDeliverySureService().IssueDeliverySureBySync(new IssueDeliverySureConditionVO { DeliveryApplyID = (string)delivery.Attribute("DAI") }).Result.RetCode >= 0);
            Assert.Equal("1", (string)delivery.Attribute("DS"));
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
    }
}

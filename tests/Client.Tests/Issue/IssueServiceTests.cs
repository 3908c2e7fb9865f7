using System.Collections.Generic;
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
    }
}

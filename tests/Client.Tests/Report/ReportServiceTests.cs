using System.Threading;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using ReportService;
using ReportService.Service;
using ReportService.VO;
using SYSCommon;
using Xunit;

namespace Client.Tests.Report
{
    [Collection("TradeServer")]
    public class ReportServiceTests
    {
        private readonly TradeServerFixture fixture;

        public ReportServiceTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Report");
            ReportMemoryData.GetInstance().ReportCommunicate = fixture.Communicate("Report");
        }

        [Fact]
        public void RationReportListsTheUsersRowsInTheDateRange()
        {
            SaleRationReportConditionVO condition = new SaleRationReportConditionVO { StartDate = "20240110", EndDate = "20240131", Curpage = 1, PageNum = 20 };
            SaleRationReportQueryResponseVO response = new SaleRationReportQueryService().QuoteSaleRationReportQuerySycn(condition);
            Assert.Equal(0, response.Result.RetCode);
            Assert.Equal(1, response.Result.RecordCount);
            Assert.Equal("2", Assert.Single(response.ResultList.SaleRationReportQueryQueryList).CommodityID);
        }

        [Fact]
        public void RewardBillReportListsItsRows()
        {
            SaleKFirmRewardBillHReporQueryResponseVO response = new SaleKFirmRewardBillHreportQueryService().QuoteSaleKFirmRewardBillHReportQuerySycn(new SaleKFirmRewardBillHReportConditionVO());
            Assert.Equal(2, response.ResultList.SaleKFirmRewardBillHReporQueryList.Count);
        }

        [Fact]
        public void TemporaryOrRationReportListsItsRows()
        {
            SaleTemporaryorRationReportQueryResponseVO response = new SaleTemporaryorrationReportQueryService().QuoteSaleTemporaryorrationReportQuerySycn(new SaleTemporaryorrationReportConditionVO());
            Assert.Equal(2, response.ResultList.SaleTemporaryorRationReportReporQueryList.Count);
        }

        [Fact]
        public void ToBeRationedReportListsItsRows()
        {
            SaletoBeRationedReportQueryResponseVO response = new SaletoBeRationedReportQueryService().QuoteSaletoBeRationedReportQuerySycn(new SaletoBeRationedReportConditionVO());
            Assert.Equal(2, response.ResultList.SaletoBeRationedReportQueryList.Count);
        }

        [Fact]
        public void SpecassignReportSucceeds()
        {
            Assert.Equal(0, new SpecassignReportService().QuoteSpecassignReportQuerySycn(new SpecassignReportConditionVO()).Result.RetCode);
        }

        [Fact]
        public void SpectradeReportSucceeds()
        {
            Assert.Equal(0, new SpectradeReportService().QuoteSpectradeReportQuerySycn(new SpectradeReportConditionVO()).Result.RetCode);
        }

        [Fact]
        public void SysTimeQuerySucceeds()
        {
            Assert.Equal(0, new SysTimeQueryService().QuerySysTimeBySync().Result.RetCode);
        }

        [Fact]
        public void AsyncQueryHandsTheResponseToTheCallback()
        {
            object delivered = null;
            ManualResetEvent done = new ManualResetEvent(false);
            new SaleRationReportQueryService().QuoteSaleRationReportQueryAsync(new SaleRationReportConditionVO(), o => { delivered = o; done.Set(); });
            Assert.True(done.WaitOne(10000));
            Assert.Equal(3, ((SaleRationReportQueryResponseVO)delivered).ResultList.SaleRationReportQueryQueryList.Count);
        }

        [Fact]
        public void NegativeRetCodeGivesTheLocalTextInReportsAndSysTime()
        {
            CommonMemoryData.GetInstance().GetCurUserInfo().UserLogoedInfo.SessionID = 1;
            SaleRationReportQueryResponseVO report = new SaleRationReportQueryService().QuoteSaleRationReportQuerySycn(new SaleRationReportConditionVO());
            Assert.Equal(-3, report.Result.RetCode);
            Assert.Equal(SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode("-3"), report.Result.RetMessage);
            Assert.Equal(report.Result.RetMessage, new SysTimeQueryService().QuerySysTimeBySync().Result.RetMessage);
        }

        [Fact]
        public void NoReplyOrNoConditionGivesNull()
        {
            Assert.Null(new SaleRationReportQueryService().QuoteSaleRationReportQuerySycn(null));
            ReportMemoryData.GetInstance().ReportCommunicate = new CommunicateHttpXML.Communicate.HTTPCommunicate("http://127.0.0.1:1/", "http://127.0.0.1:1/", UtilLog.Enum.ELogIdentify.Report);
            Assert.Null(new SaleRationReportQueryService().QuoteSaleRationReportQuerySycn(new SaleRationReportConditionVO()));
        }
    }
}

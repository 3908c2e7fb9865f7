/*
 * Runs the React query services against the trade server after logging on and reloading the
 * plug-in window, checking the values returned for user 1001. OpenWindow is shared with
 * ReactOperationTests, so both classes start from rebuilt user data. UseCommunicate replaces the
 * channel in ReactMemoryData, both the default one and the one under "QuoteDelivery"; the last
 * test uses it to point every service at an address that gives no reply. The FirmHoldSum test
 * skips the services and sends a request straight through the channel to check the raw reply
 * object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommunicateHttpXML.Communicate;
using CommunicateInterface.Zenvovel.Interface;
using ReactService;
using ReactService.Service;
using ReactService.VO;
using UtilLog.Enum;
using Xunit;

namespace Client.Tests.React
{
    /// <summary>
    /// The React query services against the stand-in's React.xml, after the plug-in's window has
    /// loaded: each returns what is held for user 1001 (holding 3001, order 5001, trade 4001,
    /// delivery application 6001).
    /// </summary>
    [Collection("TradeServer")]
    public class ReactQueryTests
    {
        public ReactQueryTests(TradeServerFixture fixture)
        {
            fixture.LogOn("React");
            OpenWindow();
        }

        /// <summary>
        /// Opens the plug-in's window as the Launcher does, with no user data in memory: its Load
        /// creates the user's data that the services need.
        /// </summary>
        internal static void OpenWindow()
        {
            // Clearing first makes the window's Load build the user data anew instead of keeping
            // what an earlier test left.
            ReactMemoryData.GetInstance().HtUserDataInfo.Clear();
            PluginService.ReactTradePlugin plugin = new PluginService.ReactTradePlugin();
            plugin.Initialize();
            // Show raises the form's Load; the using block then disposes the form, so only what
            // Load wrote into memory remains.
            using (Form form = plugin.GetForm(true))
            {
                form.Show();
            }
        }

        internal static void UseCommunicate(ICommunicate communicate)
        {
            ReactMemoryData.GetInstance().ReactCommunicate = communicate;
            // Replaces the whole dictionary, so any other keyed channel that was set before is
            // dropped.
            ReactMemoryData.GetInstance().ReactCommunicates = new Dictionary<string, ICommunicate> { { "QuoteDelivery", communicate } };
        }

        [Fact]
        public void CommodityQueryListsAllOrTheNamedCommodity()
        {
            // An empty condition lists both commodities; naming "AG" narrows the list to one.
            Assert.Equal(2, new CommodityInfoQueryService().QueryCommodityBySync(new CommodityInfoQueryConditionVO()).Count);
            var silver = new CommodityInfoQueryService().QueryCommodityBySync(new CommodityInfoQueryConditionVO { CommodityID = "AG" });
            Assert.Equal("现货白银", Assert.Single(silver).CommodityName);
        }

        [Fact]
        public void FirmQueriesReturnTheUsersFunds()
        {
            // These queries all read funds and limits held for user 1001; each list query is
            // expected to return one row.
            var firm = new FirmInfoQueryService().QueryFirmInfoBySync();
            Assert.Equal(100105.5, firm.CurrentCapital);
            Assert.Equal("U", firm.AccountStatus);
            Assert.Single(new FirmFundsQueryService().QueryFirmFundsInfoBySync());
            Assert.Equal(1000, Assert.Single(new FirmHoldSumQueryService().QueryFirmHoldSumBySync()).MaxHolding);
            Assert.Equal(10, Assert.Single(new CustomerOrderQueryService().QueryCustomerOrderBySync(new CustomerOrderQueryConditionVO { CommodityID = "AU" })).BuyQuantity);
            Assert.Equal("9001", Assert.Single(new EspecialMemberQueryService().QueryEspecialMemberBySync(new EspecialMemberQueryConditionVO())).EspecialMemberID);
        }

        [Fact]
        public void FirmHoldSumReplyIsNamedAfterItsOwnProtocol()
        {
            // The dump of the reply names the protocol it answers, not the funds query's.
            var user = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // Built by hand from the logged-on user's ID and session, so the reply comes back as
            // the protocol object and not as a service result.
            var request = new ReactProtocol.Zenvovel.VO.ReactRequestVO.FirmHoldSumQueryRequestVO { UserID = user.UserID, SessionID = user.UserLogoedInfo.SessionID };
            // The cast throws if the channel answers with any other response type.
            var reply = (ReactProtocol.Zenvovel.VO.ReactResponseVO.FirmHoldSumQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(request);
            Assert.StartsWith("##########firmhold_sum##########", reply.ToString());
        }

        [Fact]
        public void SystemStatusAndBinarySystemTime()
        {
            Assert.Equal(5, new SysStatusQueryService().QuerySysStatusBySync().SysStatus);
            var time = new SysTimeQueryService().QuerySysTimeBySync();
            Assert.Equal(0, time.RetCode);
            // The server's trade day must equal the local date when the assertion runs, formatted
            // yyyy-MM-dd.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), time.Result.TradeDay);
            // Only checks that the binary time reply carried a positive number.
            Assert.True(time.Result.Number > 0);
        }

        [Fact]
        public void BinaryQuotesForAllOrOneCommodity()
        {
            Assert.Equal(2, new CommDataQueryService().QueryCommDataBySync(new CommDataQueryConditionVO()).Count);
            // Filtering by "AU" leaves one quote, whose buy price and sell quantity are checked.
            var gold = Assert.Single(new CommDataQueryService().QueryCommDataBySync(new CommDataQueryConditionVO { CommodityID = "AU" }));
            Assert.Equal(380.5, gold.BuyPrice);
            Assert.Equal(25, gold.SellGuaPaiQty);
            Assert.Equal(380.0, Assert.Single(new CommDataMemberQueryService().QueryCommDataMemberBySync(new CommDataMemberQueryConditionVO { CommodityID = "AU" })).BasePrice);
        }

        [Fact]
        public void HoldsOrdersAndTradesAreTheUsers()
        {
            Assert.Equal(10, Assert.Single(new HoldQueryService().QueryHoldBySync()).Quantity);
            Assert.Equal(3001, Assert.Single(new HoldDetailQueryService().QueryHoldDetailBySync()).HoldNO);
            Assert.Equal(5001, Assert.Single(new AllOrderQueryService().QueryAllOrderSync()).OrderNO);
            Assert.Equal(4001, Assert.Single(new TradeQueryService().QueryTradeSync()).TradeNO);
        }

        [Fact]
        public void DeliveryQueriesGoThroughTheDeliveryChannel()
        {
            Assert.Equal(6001, Assert.Single(new DeliveryApplyQueryService().QueryDeliveryApplyBySync()).ApplyID);
            // A delivery quantity of 10 matches one bill; the query for 30 below matches none.
            Assert.Single(new DeliveryBillQueryService().QueryDeliveryBillBySync(new DeliveryBillQueryConditionVO { CommodityID = "AU", DeliveryQty = 10 }));
            // A reply without records gives an empty list, and the service hands that on.
            Assert.Empty(new DeliveryBillQueryService().QueryDeliveryBillBySync(new DeliveryBillQueryConditionVO { CommodityID = "AU", DeliveryQty = 30 }));
        }

        [Fact]
        public void NoReplyGivesEmptyResults()
        {
            // Both URLs use port 1 on the loopback address, where the tests expect no reply.
            UseCommunicate(new HTTPCommunicate("http://127.0.0.1:1/", "http://127.0.0.1:1/", ELogIdentify.ReactTrade));
            // Services signal the missing reply in different ways: firm info gives a negative
            // RetCode, list queries give empty lists, and the time query gives null.
            Assert.True(new FirmInfoQueryService().QueryFirmInfoBySync().RetCode < 0);
            Assert.Empty(new HoldQueryService().QueryHoldBySync());
            Assert.Empty(new CommodityInfoQueryService().QueryCommodityBySync(new CommodityInfoQueryConditionVO()));
            Assert.Null(new SysTimeQueryService().QuerySysTimeBySync());
        }
    }
}

/*
 * Drives the Issue trade window that ISSUETradePlugin opens against the fixture's Issue server,
 * and checks both what the window shows and the records the server holds afterwards. The
 * constructor logs on, writes the user settings file, deletes saved pre-orders and clears cached
 * user data, and only then opens the window, so every test starts from the server's seed data with
 * three orders. Tests reach the order panel and the query pages, which are kept by page name in
 * dataOrderQueryWindows, and call their handlers directly. Refreshed makes a page query again and
 * waits until its grid is rebound before it reads a column. Dispose closes the window after each
 * test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService;
using IssueService.VO;
using IssueTradeView;
using IssueTradeView.IssueTradeControl;
using UtilCommon;
using Xunit;
using static Client.Tests.FormTestHelpers;

namespace Client.Tests.Issue
{
    /// <summary>
    /// The Issue trade window as the ISSUETradePlugin opens it, driven through its own handlers
    /// (internal and private members are reached by reflection) against the stand-in.
    /// </summary>
    [Collection("TradeServer")]
    public class IssueTradeTests : IDisposable
    {
        /// <summary>
        /// Shared fixture of the TradeServer collection; its Server.Records lists what the server
        /// holds for a module and table.
        /// </summary>
        private readonly TradeServerFixture fixture;
        /// <summary>
        /// Opened fresh for each test in the constructor and closed in Dispose.
        /// </summary>
        private readonly IssueTrade form;

        public IssueTradeTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            // The logon, the settings file and the cleared memory all come before Open, so the new
            // window reads this test's state and not an earlier test's.
            fixture.LogOn("Issue");
            OwnSynchronizationContext();
            // The user's own settings file (the one UserSet writes): no confirmation dialogs.
            File.WriteAllText(EnvironmentUtil.GetFullPath("ISSUEModule/Config/1001_ISSUETradeSet.ini"),
                "[SpeedyStrategy]\r\nOrderShowDialog=1\r\nOrderSuccessShowDialog=1\r\nOrderFailureShowDialog=1\r\nRevokeShowDialog=1\r\n");
            // A pre-order file left by an earlier run would add rows to PreOrderBuy, and
            // PreOrderIsSavedAndReadBack expects exactly one saved row.
            File.Delete(EnvironmentUtil.GetFullPath("ISSUEModule/Config/1001ISSUE_PreDelegate.xml"));
            // With no cached user data the window and its services load the user's data again.
            IssueMemoryData.GetInstance().HtUserDataInfo.Clear();

            form = Open();
            // Shown loads the windows and the commodities; the first tree node (买入) is then selected.
            Pump(() => OrderPanel.Controls["cboCommodityID"] is ComboBox && ((ComboBox)OrderPanel.Controls["cboCommodityID"]).Items.Count == 3);
        }

        /// <summary>Opens the trade window as the Launcher does after a logon.</summary>
        private static IssueTrade Open()
        {
            PluginService.ISSUETradePlugin plugin = new PluginService.ISSUETradePlugin();
            plugin.Initialize();
            IssueTrade opened = (IssueTrade)plugin.GetForm(true);
            // Assert.Same checks that the plugin passed its communicates on to IssueMemoryData,
            // the shared store that the services read from.
            Assert.Same(plugin.HttpCommunicates, IssueMemoryData.GetInstance().IssueCommunicates);
            opened.Show();
            return opened;
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Single throws unless the window holds exactly one OrderVertical panel.
        /// </summary>
        private OrderVertical OrderPanel
        {
            get { return All<OrderVertical>(form).Single(); }
        }

        private DataQueryAbstract Window(string name)
        {
            // The page dictionary is private and read by reflection; a page name that is not in it
            // throws KeyNotFoundException.
            return ((Dictionary<string, DataQueryAbstract>)Field(form, "dataOrderQueryWindows"))[name];
        }

        [Fact]
        public void PluginOpensTheTradeWindowWithItsTreesNamed()
        {
            // The first node texts of both trees show that the plugin built the window's
            // navigation.
            Assert.Equal("限价买入", ((TreeView)form.Controls.Find("treeView", true).Single()).Nodes[0].Text);
            Assert.Equal("托管发行", ((TreeView)form.Controls.Find("trvOperation", true).Single()).Nodes[0].Text);
        }

        [Fact]
        public void BuyOrderIsListedUntradedAndRevokeAllWithdrawsItWithTheOpenSellOrder()
        {
            OrderVertical panel = OrderPanel;
            // The handler reads commodity, price and quantity from these controls; it is called
            // directly with a null sender.
            panel.Controls["cboCommodityID"].Text = "I001";
            ((NumericUpDown)panel.Controls["numPrice"]).Value = 50.10m;
            ((NumericUpDown)panel.Controls["numNum"]).Value = 10;
            Call(panel, "btnOK_Click", null, EventArgs.Empty);

            // The panel clears the quantity once the reply (RETCODE = the order number) is handled.
            Pump(() => ((NumericUpDown)panel.Controls["numNum"]).Value == 0);
            // Single requires exactly one order with quantity 10, so a duplicate send fails here.
            XElement order = fixture.Server.Records("Issue", "Orders").Single(r => (string)r.Attribute("OQ") == "10");
            Assert.Equal("I001", (string)order.Attribute("COI"));
            Assert.Equal("1", (string)order.Attribute("BS"));
            Assert.Equal("1", (string)order.Attribute("OS"));
            // The number the server gave is kept to find the order in the query pages.
            string orderNo = (string)order.Attribute("ON");

            DataQueryAbstract untraded = Window("UnTradeOrderQuery");
            // Refreshed forces a new query, so the order is read from the server and not from an
            // earlier binding.
            Assert.Contains(orderNo, Refreshed(untraded, "dgvUntrade", "OrderNo"));

            // 全撤 sends both open orders (this one and the seeded 6003) in one withdraw; the result
            // goes to the shell's status bar (1033), since this user's settings show no dialogs.
            Controls.UtilSendMessageTests.ReceiverForm shell = new Controls.UtilSendMessageTests.ReceiverForm(1033);
            // AddHwnd registers the receiver's handle as the Main form, so messages for the shell
            // reach this receiver.
            global::UtilSendMessage.SendMessage.UtilSendMessage.AddHwnd(global::UtilSendMessage.Enum.EFormName.Main, shell.Handle);
            Call(untraded, "BtnRevokeAll_Click", Find<Control>(untraded, "btnRevokeAll"), EventArgs.Empty);
            Pump(() => shell.Content != null && shell.Content.EndsWith("撤单申请成功"));
            // Both order numbers appear in the order they were withdrawn, followed by the result
            // text.
            Assert.Equal(orderNo + " 6003 撤单申请成功", shell.Content);
            // Every order that still has a balance must be in state 4, and there are exactly two:
            // the new one and 6003.
            Assert.Equal(new[] { "4", "4" }, fixture.Server.Records("Issue", "Orders").Where(r => (string)r.Attribute("BAL") != "0").Select(r => (string)r.Attribute("OS")));
            // The withdrawn order moves to the Revoked page.
            Assert.Contains(orderNo, Refreshed(Window("Revoked"), "dgvOrder", "OrderNo"));
            shell.Dispose();
        }

        [Fact]
        public void EmptyQuantityIsRefusedBeforeAnythingIsSent()
        {
            OrderVertical panel = OrderPanel;
            panel.Controls["cboCommodityID"].Text = "I001";
            ((NumericUpDown)panel.Controls["numPrice"]).Value = 50.10m;
            // Setting Text rather than Value leaves an empty entry, which the handler must refuse.
            panel.Controls["numNum"].Text = string.Empty;
            Call(panel, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal("数量不符合要求", panel.Controls["lbInfo"].Text);
            // The count is still the three seeded orders, so the check ran before any request went
            // out.
            Assert.Equal(3, fixture.Server.Records("Issue", "Orders").Count);
        }

        [Fact]
        public void MaxQuantityIsTheSingleOrderLimitForABuyAndTheHoldingForASell()
        {
            OrderVertical panel = OrderPanel;
            // GetCommodityInfoByID is private and reached through Call; it supplies the commodity
            // that GetLargestTradeNum needs.
            CommodityResultCollectionVO commodity = (CommodityResultCollectionVO)Call(panel, "GetCommodityInfoByID", "I001");
            // A buy gets the single order limit of 1000 and a sell gets the 200 held, both at
            // price 50.
            Assert.Equal(1000, panel.GetLargestTradeNum(commodity, new OrderConditionVO { CommodityID = "I001", BuySell = 1, Price = 50 }).Result.Quantity);
            Assert.Equal(200, panel.GetLargestTradeNum(commodity, new OrderConditionVO { CommodityID = "I001", BuySell = 2, Price = 50 }).Result.Quantity);
            // No holding of I003: the stand-in's -5 makes the query give nothing.
            Assert.Null(panel.GetLargestTradeNum((CommodityResultCollectionVO)Call(panel, "GetCommodityInfoByID", "I003"), new OrderConditionVO { CommodityID = "I003", BuySell = 2, Price = 80 }));
        }

        [Fact]
        public void EachTradePageFillsFromTheServer()
        {
            // Each page name maps to its grid, a column, and a value the server's seed data holds
            // in that column.
            Dictionary<string, string[]> pages = new Dictionary<string, string[]>
            {
                { "UnTradeOrderQuery", new[] { "dgvUntrade", "OrderNo", "6003" } },
                { "TradeOrderQuery", new[] { "dgvOrder", "OrderNo", "6001" } },
                { "OrderQuery", new[] { "dgvOrder", "OrderNo", "6002" } },
                { "HoldDetail", new[] { "dgvHoldDetail", "HoldNo", "8001" } },
                { "TradeDetailQuery", new[] { "dgvTradeDetail", "TradeNo", "7002" } },
                { "HoldSum", new[] { "dgvHold", "CommodityID", "I002" } },
                { "TradeSum", new[] { "dgvTrade", "CommodityID", "I001" } },
                { "FirmInfo", new[] { "myDgFirmInfo", "ProjectValL", "500000.00" } },
            };
            foreach (KeyValuePair<string, string[]> page in pages)
            {
                // Each page is refreshed in turn and must show its expected value.
                Assert.Contains(page.Value[2], Refreshed(Window(page.Key), page.Value[0], page.Value[1]));
            }
        }

        [Fact]
        public void UntradedOrdersFilteredByACommodityFillFromTheServer()
        {
            DataQueryAbstract untraded = Window("UnTradeOrderQuery");
            ComboBox commodity = Find<ComboBox>(untraded, "cboCommodityID");
            // The combo box is filled asynchronously, so the test waits for I001 before selecting
            // it.
            Pump(() => commodity.Items.Contains("I001"));
            commodity.SelectedIndex = commodity.Items.IndexOf("I001");
            // With the filter on I001, the seeded untraded order 6003 must still be listed.
            Assert.Contains("6003", Refreshed(untraded, "dgvUntrade", "OrderNo"));
        }

        [Fact]
        public void TradeSumTotalsQuantitiesAboveAShort()
        {
            // Adds a buy of 40000 of I003 to the seeded sums.
            fixture.Hold("Issue", "TradeSums", new[] { new XElement("R", new XAttribute("U", "1001"), new XAttribute("COI", "I003"), new XAttribute("BQ", "40000"), new XAttribute("SQ", "0")) });
            // The last row holds the buy total 40160, which is above a short's maximum of 32767,
            // so a total kept in a short would not show it.
            Assert.Equal("40160", Refreshed(Window("TradeSum"), "dgvTrade", "BuyQty").Last());
        }

        [Fact]
        public void LaterLogonsReadTheTradeCacheBackWithoutDuplicates()
        {
            // The trades are written to the cache once the user has more than 500 of them.
            string cache = IssueMemoryData.GetInstance().TradeDay + "_1001_" + IssueService.Constans.TRADEBUFFER;
            // Removed first so that no cache from an earlier run is read.
            File.Delete(cache);
            // 500 trades numbered 10001 to 10500, on orders 20001 to 20500, one second apart from
            // 11:00:01. With the two seeded trades the user has more than 500.
            fixture.Hold("Issue", "Trades", Enumerable.Range(1, 500).Select(i => new XElement("R", new XAttribute("U", "1001"), new XAttribute("TN", 10000 + i), new XAttribute("ON", 20000 + i),
                new XAttribute("TI", new DateTime(2026, 12, 1, 11, 0, 0).AddSeconds(i).ToString("yyyy-MM-dd HH:mm:ss")), new XAttribute("TY", "1"), new XAttribute("COI", "I001"), new XAttribute("TQ", i), new XAttribute("TT", "2"))));
            try
            {
                List<string> first = Refreshed(Window("TradeDetailQuery"), "dgvTradeDetail", "TradeNo");
                // 502 is the 500 added trades plus the 2 seeded ones; blank cells are not counted.
                Assert.Equal(502, first.Distinct().Count(n => n != ""));
                // The cache length is kept; a later logon that appended duplicates would make the
                // file longer.
                long length = new FileInfo(cache).Length;

                // Each later logon starts with no user data, reads the cache and merges the server's trades into it.
                for (int logon = 2; logon <= 3; logon++)
                {
                    IssueMemoryData.GetInstance().HtUserDataInfo.Clear();
                    // A null result from Launcher's Logon is taken as a successful logon.
                    Assert.Null(Launcher.Program.Logon(fixture.Communicate("Issue"), "1001", "111111"));
                    // The using disposes each reopened window before the next logon.
                    using (IssueTrade again = Open())
                    {
                        Dictionary<string, DataQueryAbstract> windows = (Dictionary<string, DataQueryAbstract>)Field(again, "dataOrderQueryWindows");
                        Func<DataGridView> view = () => Grid(windows["TradeDetailQuery"], "dgvTradeDetail");
                        // The label names the logon in a timeout message.
                        Pump(() => windows.ContainsKey("TradeDetailQuery") && view().Rows.Count >= first.Count, "trades of logon " + logon);
                        // The trade numbers must be the same, and in the same order, as in the
                        // first session.
                        Assert.Equal(first, Values(view(), "TradeNo"));
                    }
                    Assert.Equal(length, new FileInfo(cache).Length);
                }
            }
            finally
            {
                // Deleted even when an assertion fails, so other tests start without a trade
                // cache.
                File.Delete(cache);
            }
        }

        [Fact]
        public void PreOrderIsSavedAndReadBack()
        {
            // OrderVHandle(4) switches the panel to the mode whose order button saves a pre-order
            // locally: the file below gets a row and the server still holds 3 orders.
            Call(form, "OrderVHandle", 4);
            OrderVertical panel = OrderPanel;
            panel.Controls["cboCommodityID"].Text = "I002";
            ((NumericUpDown)panel.Controls["numPrice"]).Value = 120.50m;
            ((NumericUpDown)panel.Controls["numNum"]).Value = 3;
            Call(panel, "btnOK_Click", null, EventArgs.Empty);

            // Single needs exactly one saved row, which the constructor's deletion of the file
            // makes possible.
            DataRow saved = new UtilFile.XML.XmlDataSet("ISSUEModule/Config/1001ISSUE_PreDelegate.xml").GetDataSetByXml().Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("I002", saved["CommodityID"]);
            Assert.Equal("3", saved["OrderQuantity"]);
            // PreOrderBuy shows the commodity by its name, not by the ID I002.
            Assert.Equal(new[] { "高山茶叶" }, Grid(Window("PreOrderBuy"), "dgvPreOrder").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CommodityName"].Value.ToString()));
            Assert.Equal(3, fixture.Server.Records("Issue", "Orders").Count);
        }

        /// <summary>Refreshes a page from the server and gives one column of its grid.</summary>
        private List<string> Refreshed(DataQueryAbstract page, string grid, string column)
        {
            DataGridView view = Grid(page, grid);
            // The old DataSource is kept so that the wait ends only when RefreshData has bound new
            // data with at least one row; an empty result would time out.
            object before = view.DataSource;
            // The arguments are passed as they are to the page's RefreshData: 0d and true.
            Call(page, "RefreshData", 0d, true);
            Pump(() => view.DataSource != before && view.Rows.Count > 0);
            return Values(view, column);
        }

        private static DataGridView Grid(Control page, string name)
        {
            return Find<DataGridView>(page, name);
        }
    }
}

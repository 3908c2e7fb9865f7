/*
 * Opens the Directsell trade and quote plugins' windows against the trade-server fixture and
 * checks what they show. Before each test the constructor logs on and clears
 * DirectsellMemoryData's user table, so no cached user data carries over. TradeWindowRows builds
 * the trade plugin, shows its form and returns the TradeDetailResultCollectionVO behind each row
 * of dgvTradeDetail. The cache test has the fixture hold 500 extra trades, reads them once, then
 * logs on twice more and expects the same trades back each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;
using DirectsellService;
using Xunit;

namespace Client.Tests.Directsell
{
    [Collection("TradeServer")]
    public class DirectsellPluginTests
    {
        private readonly TradeServerFixture fixture;

        public DirectsellPluginTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            fixture.LogOn("Directsell");
            DirectsellMemoryData.GetInstance().HtUserDataInfo.Clear();
        }

        /// <summary>Opens the trade window as the Launcher does and returns the trades its grid shows.</summary>
        private static List<TradeDetailResultCollectionVO> TradeWindowRows()
        {
            PluginService.DirectsellTradePlugin plugin = new PluginService.DirectsellTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<DirectsellTradeView.DirectsellTrade>(form);
                // The plugin and the DirectsellMemoryData singleton must end up holding the same
                // communicators object.
                Assert.Same(plugin.HttpCommunicates, DirectsellMemoryData.GetInstance().DirectsellCommunicates);
                form.Show();
                DataGridView grid = (DataGridView)form.Controls["dgvTradeDetail"];
                // Every row is cast from DataBoundItem, so each one must be bound to a
                // TradeDetailResultCollectionVO.
                return grid.Rows.Cast<DataGridViewRow>().Select(r => (TradeDetailResultCollectionVO)r.DataBoundItem).ToList();
            }
        }

        [Fact]
        public void TradeWindowListsTheUsersTradeDetails()
        {
            // The fixture's two trades for user 1001, in the order the grid shows them.
            Assert.Equal(new long[] { 9001, 9002 }, TradeWindowRows().Select(t => t.TradeNo));
        }

        [Fact]
        public void TradeCacheWrittenPast500TradesIsReadBackWholeByLaterLogons()
        {
            // Matches cache files for user 1001 in the working directory under any trade-day
            // prefix, and runs both before and after the test.
            Action deleteCaches = () => Directory.GetFiles(Directory.GetCurrentDirectory(), "*_1001_" + Constans.TRADEBUFFER).ToList().ForEach(File.Delete);
            deleteCaches();
            // Holds 500 trades for user 1001: trade number 10000+i, order number 20000+i and
            // quantity i, for i from 1 to 500.
            fixture.Hold("Directsell", "Trades", Enumerable.Range(1, 500).Select(i => new XElement("R", new XAttribute("U", "1001"), new XAttribute("TN", 10000 + i),
                new XAttribute("ON", 20000 + i), new XAttribute("COI", "D001"), new XAttribute("TQ", i), new XAttribute("TF", "1.25"), new XAttribute("ATD", "2026-12-01"))));
            try
            {
                // Each trade as the values of its properties (the cache keeps them as the properties give them).
                Func<TradeDetailResultCollectionVO, string> values = t => string.Join("|", t.GetType().GetProperties().Select(p => p.GetValue(t)));
                List<string> first = TradeWindowRows().Select(values).ToList();
                // 502 is the fixture's 2 trades for 1001 plus the 500 held here.
                Assert.Equal(502, first.Count);
                Assert.NotEmpty(DirectsellMemoryData.GetInstance().TradeDay);
                // The cache file name is the trade day, then "_1001_", then Constans.TRADEBUFFER,
                // the pattern deleteCaches removes.
                Assert.True(File.Exists(DirectsellMemoryData.GetInstance().TradeDay + "_1001_" + Constans.TRADEBUFFER));

                // Each later logon starts with no user data; the server then sends only trades from the last cached one on.
                for (int logon = 2; logon <= 3; logon++)
                {
                    DirectsellMemoryData.GetInstance().HtUserDataInfo.Clear();
                    // Logs on again as 1001 through the fixture's Directsell communicator; the
                    // test expects Logon to return null.
                    Assert.Null(Launcher.Program.Logon(fixture.Communicate("Directsell"), "1001", "111111"));
                    // The rows are compared whole and in order against the first read, so a trade
                    // lost, duplicated or changed between the cache and the server fails the test.
                    Assert.Equal(first, TradeWindowRows().Select(values));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no cache file is left behind for other
                // tests.
                deleteCaches();
            }
        }

        [Fact]
        public void HQWindowHoldsTheQuoteWindow()
        {
            DirectsellHQPlugin.DirectsellHQPlugin plugin = new DirectsellHQPlugin.DirectsellHQPlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<DirectsellHQ.MainForm>(form);
                Assert.Same(plugin.HttpCommunicates, DirectsellMemoryData.GetInstance().DirectsellCommunicates);
                form.Show();
                // Assert.Single requires pnlHQ to hold exactly one control, and that control must
                // be the quote MainWindow.
                HQClient.zenvovel.View.MainWindow quote = Assert.IsType<HQClient.zenvovel.View.MainWindow>(Assert.Single(form.Controls["pnlHQ"].Controls.Cast<Control>()));
                Assert.Equal("DirectsellHQ", quote.Text);
                Assert.True(quote.Visible);
            }
        }
    }
}

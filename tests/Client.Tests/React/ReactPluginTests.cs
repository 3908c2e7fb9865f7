/*
 * Logs the React user on through the shared trade server fixture and opens the React trade
 * plugin's window. It checks that the plugin and the React memory singleton hold one and the same
 * QuoteDelivery communicator, and that the shown commodity grid has two rows.
 */
using System.Windows.Forms;
using ReactService;
using Xunit;

namespace Client.Tests.React
{
    [Collection("TradeServer")]
    public class ReactPluginTests
    {
        private readonly TradeServerFixture fixture;

        public ReactPluginTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void WindowListsTheCommodities()
        {
            fixture.LogOn("React");
            PluginService.ReactTradePlugin plugin = new PluginService.ReactTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<ReactTradeView.MainForm>(form);
                Assert.Same(plugin.HttpCommunicates["QuoteDelivery"], ReactMemoryData.GetInstance().ReactCommunicates["QuoteDelivery"]);
                form.Show();
                Assert.Equal(2, ((DataGridView)form.Controls["dgvCommodity"]).Rows.Count);
            }
        }
    }
}

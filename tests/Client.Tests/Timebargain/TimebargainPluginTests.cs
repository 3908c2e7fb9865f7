using System.Linq;
using System.Windows.Forms;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainService;
using Xunit;

namespace Client.Tests.Timebargain
{
    [Collection("TradeServer")]
    public class TimebargainPluginTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this logon and its data reset run before
        /// every test.
        /// </summary>
        public TimebargainPluginTests(TradeServerFixture fixture)
        {
            fixture.LogOn("Timebargain");
        }

        [Fact]
        public void TradeWindowListsTheCommodities()
        {
            TimebargainTradeTradePlugin.TimebargainTradeTradePlugin plugin = new TimebargainTradeTradePlugin.TimebargainTradeTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<TimebargainTradeView.TimebargainTrade>(form);
                // Assert.Same compares references, so this fails if the singleton holds a copy of
                // the communicators.
                Assert.Same(plugin.HttpCommunicates, TimebargainMemoryData.GetInstance().TimebargainCommunicates);
                form.Show();
                DataGridView grid = (DataGridView)form.Controls["dgvCommodity"];
                // The expected IDs and their order come from the server's seed data.
                Assert.Equal(new[] { "T001", "T002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((CommodityResultCollectionVO)r.DataBoundItem).CommodityID));
            }
        }
    }
}

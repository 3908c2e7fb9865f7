using System.Linq;
using System.Windows.Forms;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;
using DirectsellService;
using Xunit;

namespace Client.Tests.Directsell
{
    [Collection("TradeServer")]
    public class DirectsellPluginTests
    {
        public DirectsellPluginTests(TradeServerFixture fixture)
        {
            fixture.LogOn("Directsell");
            DirectsellMemoryData.GetInstance().HtUserDataInfo.Clear();
        }

        [Fact]
        public void TradeWindowListsTheUsersTradeDetails()
        {
            PluginService.DirectsellTradePlugin plugin = new PluginService.DirectsellTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<DirectsellTradeView.DirectsellTrade>(form);
                Assert.Same(plugin.HttpCommunicates, DirectsellMemoryData.GetInstance().DirectsellCommunicates);
                form.Show();
                DataGridView grid = (DataGridView)form.Controls["dgvTradeDetail"];
                Assert.Equal(new long[] { 9001, 9002 }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((TradeDetailResultCollectionVO)r.DataBoundItem).TradeNo));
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
                HQClient.zenvovel.View.MainWindow quote = Assert.IsType<HQClient.zenvovel.View.MainWindow>(Assert.Single(form.Controls["pnlHQ"].Controls.Cast<Control>()));
                Assert.Equal("DirectsellHQ", quote.Text);
                Assert.True(quote.Visible);
            }
        }
    }
}

/*
 * Opens the sale trade window and the listing board through their plugins and checks what they
 * show. It covers the commodity names in the trade grid, one quote window and one quote card per
 * commodity on the board, and the search box that hides cards whose code or name lacks the typed
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.QuoteCard;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService;
using Xunit;
using static Client.Tests.FormTestHelpers;

namespace Client.Tests.Sale
{
    [Collection("TradeServer")]
    public class SalePluginTests
    {
        private readonly TradeServerFixture fixture;

        public SalePluginTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new instance for every test, so the Sale user is logged on again
            // before each one.
            fixture.LogOn("Sale");
        }

        [Fact]
        public void TradeWindowListsTheCommodities()
        {
            SaleTradePlugin.SaleTradePlugin plugin = new SaleTradePlugin.SaleTradePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<SaleTradeView.SaleTrade>(form);
                Assert.Same(plugin.HttpCommunicates, SaleMemoryData.GetInstance().SaleCommunicates);
                form.Show();
                DataGridView grid = (DataGridView)form.Controls["dgvCommodity"];
                // Rows are compared in grid order, by the commodity name of each bound item.
                Assert.Equal(new[] { "五常大米", "新疆红枣", "东北木耳" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((CommodityResultCollectionVO)r.DataBoundItem).CommodityName));
            }
        }

        /// <summary>Opens the listing board as the Launcher does.</summary>
        private static Form OpenBoard()
        {
            SaleHQPlugin.SaleHQPlugin plugin = new SaleHQPlugin.SaleHQPlugin();
            plugin.Initialize();
            Form form = plugin.GetForm(true);
            Assert.IsType<SaleHQ.MainForm>(form);
            form.Show();
            return form;
        }

        [Fact]
        public void BoardHoldsTheQuoteWindowAndOneCardPerCommodity()
        {
            using (Form form = OpenBoard())
            {
                // The board holds exactly one quote window, and its cards are expected in the
                // order S001, S002, S003.
                Assert.Single(All<HQClient.zenvovel.View.MainWindow>(form));
                List<QuoteCardHQ> cards = All<QuoteCardHQ>(form);
                Assert.Equal(new[] { "S001", "S002", "S003" }, cards.Select(c => c.CommodityID));
                // cards[1] is S002, whose lowest sell price and high buy count are shown as text.
                Assert.Equal("88.20", cards[1].SellLowPrice);
                Assert.Equal("60", cards[1].BuyHighPriceCount);
            }
        }

        [Fact]
        public void BoardSearchKeepsTheCardsWhoseCodeOrNameHoldsTheText()
        {
            using (Form form = OpenBoard())
            {
                TextBox search = Find<TextBox>(form, "txtSearch");
                // The box starts with its placeholder prompt as its text.
                Assert.Equal("请输入商品代码/名称", search.Text);
                // Setting Text filters at once: only S002's name contains the typed text, so only
                // its card stays visible.
                search.Text = "红枣";
                Assert.Equal(new[] { "S002" }, All<QuoteCardHQ>(form).Where(c => c.Visible).Select(c => c.CommodityID));
                // A code match works too, and the single visible card is moved up to the top of
                // its container.
                search.Text = "S003";
                QuoteCardHQ shown = Assert.Single(All<QuoteCardHQ>(form), c => c.Visible);
                Assert.Equal("东北木耳", shown.CommodityName);
                Assert.Equal(0, shown.Top);
            }
        }
    }
}

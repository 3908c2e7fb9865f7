/*
 * Drives the Bank plugin's window as a host would: it initialises the plugin, asks for its form,
 * shows it, then selects each tab of tabBank in turn and counts the rows of the first grid on that
 * tab. The expected counts come from the records the trade-server fixture holds, so the class
 * joins the "TradeServer" collection and logs on to Bank before building the plugin.
 */
using System.Windows.Forms;
using BankService;
using Xunit;

namespace Client.Tests.Bank
{
    [Collection("TradeServer")]
    public class BankPluginTests
    {
        private readonly TradeServerFixture fixture;

        public BankPluginTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The first page fills on show, each other page when it is selected, with the user's
        /// in/out funds, registrations, transfers, funds flow, and the banks.
        /// </summary>
        [Fact]
        public void WindowFillsItsFivePagesFromTheirQueries()
        {
            fixture.LogOn("Bank");
            BankInterfacePlugin.BankInterfacePlugin plugin = new BankInterfacePlugin.BankInterfacePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<BankView.BankForm>(form);
                // After Initialize and GetForm, the plugin and the BankMemoryData singleton must
                // hold one and the same communicator object.
                Assert.Same(plugin.HttpCommunicate, BankMemoryData.GetInstance().BankCommunicate);
                form.Show();
                TabControl pages = FormTestHelpers.Find<TabControl>(form, "tabBank");
                // One expected row count per tab, in tab order; index 0 is the page already filled
                // when the form was shown, so selecting it only re-reads that grid.
                int[] rows = { 2, 2, 1, 2, 3 };
                for (int page = 0; page < rows.Length; page++)
                {
                    pages.SelectedIndex = page;
                    Assert.Equal(rows[page], FormTestHelpers.All<DataGridView>(pages.SelectedTab)[0].Rows.Count);
                }
                Assert.Equal("工商银行", FormTestHelpers.Cell(FormTestHelpers.Find<DataGridView>(form, "dgvSubBankInfo"), 0, "BankName"));
            }
        }
    }
}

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

        [Fact]
        public void WindowShowsTheUsersInOutFundRecords()
        {
            fixture.LogOn("Bank");
            BankInterfacePlugin.BankInterfacePlugin plugin = new BankInterfacePlugin.BankInterfacePlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<BankView.BankForm>(form);
                Assert.Same(plugin.HttpCommunicate, BankMemoryData.GetInstance().BankCommunicate);
                form.Show();
                Assert.Equal(2, ((DataGridView)form.Controls["dgvFundsRecords"]).Rows.Count);
            }
        }
    }
}

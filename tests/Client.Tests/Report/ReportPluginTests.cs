/*
 * Logs the Report user on through the shared trade server fixture and opens the report plugin's
 * window. It checks that the plugin's communicator is the one stored in the report memory
 * singleton, and that the shown report grid has three rows.
 */
using System.Windows.Forms;
using ReportService;
using Xunit;

namespace Client.Tests.Report
{
    [Collection("TradeServer")]
    public class ReportPluginTests
    {
        private readonly TradeServerFixture fixture;

        public ReportPluginTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void WindowShowsTheRationReportRows()
        {
            fixture.LogOn("Report");
            ReportPlugin.ReportPlugin plugin = new ReportPlugin.ReportPlugin();
            plugin.Initialize();
            using (Form form = plugin.GetForm(true))
            {
                Assert.IsType<ReportSystem.ReportForm>(form);
                Assert.Same(plugin.HttpCommunicate, ReportMemoryData.GetInstance().ReportCommunicate);
                form.Show();
                Assert.Equal(3, ((DataGridView)form.Controls["dgvReport"]).Rows.Count);
            }
        }
    }
}

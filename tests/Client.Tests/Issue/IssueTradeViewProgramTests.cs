using System;
using System.Linq;
using System.Windows.Forms;
using Client.Tests.Controls;
using IssueTradeView;
using Xunit;
using static Client.Tests.FormTestHelpers;

namespace Client.Tests.Issue
{
    /// <summary>
    /// IssueTradeView.exe started on its own: its Main runs in an application domain of its own with
    /// the program's App.config, against the stand-in.
    /// </summary>
    [Collection("TradeServer")]
    public class IssueTradeViewProgramTests
    {
        private readonly TradeServerFixture fixture;

        public IssueTradeViewProgramTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void MainLogsOnAndOpensTheTradeWindowWithTheHoldings()
        {
            fixture.Server.Reset();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain program = AppDomain.CreateDomain("IssueTradeView", null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = folder + "IssueTradeView.exe.config" });
            UiThread.Run(() => program.DoCallBack(RunMain), 60000);
            object holdings = program.GetData("holdings");
            AppDomain.Unload(program);
            Assert.Equal("有机大米,高山茶叶,共2条", holdings);
        }

        /// <summary>
        /// Runs in the program's domain: Main's window is read once its holdings page shows the
        /// commodities' names, then closed, which ends Main.
        /// </summary>
        private static void RunMain()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Timer look = new Timer { Interval = 200 };
            DateTime end = DateTime.Now.AddSeconds(40);
            look.Tick += delegate
            {
                IssueTrade form = Application.OpenForms.OfType<IssueTrade>().FirstOrDefault();
                DataGridView holdings = form == null ? null : (DataGridView)form.Controls.Find("dgvHold", true).FirstOrDefault();
                string names = holdings == null ? null : string.Join(",", Values(holdings, "CommodityName"));
                if (form != null && ((names != null && names.Contains("有机大米")) || DateTime.Now > end))
                {
                    look.Stop();
                    AppDomain.CurrentDomain.SetData("holdings", names);
                    form.Close();
                }
            };
            look.Start();
            typeof(IssueTrade).Assembly.EntryPoint.Invoke(null, null);
        }
    }
}

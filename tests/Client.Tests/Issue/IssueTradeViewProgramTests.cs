using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using Xunit;
using static Client.Tests.FormTestHelpers;

namespace Client.Tests.Issue
{
    /// <summary>
    /// IssueTradeView.exe started on its own, as a process with its own App.config, against the stand-in.
    /// </summary>
    [Collection("TradeServer")]
    public class IssueTradeViewProgramTests
    {
        private readonly TradeServerFixture fixture;

        public IssueTradeViewProgramTests(TradeServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Main logs on with its config's user (the stand-in opens a session for it) and keeps the trade
        /// window running while the window's first queries come back on pool threads.
        /// </summary>
        [Fact]
        public void MainLogsOnWithItsConfigAndKeepsTheTradeWindowRunning()
        {
            fixture.Server.Reset();
            ProcessStartInfo start = new ProcessStartInfo("mono", "IssueTradeView.exe") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false };
            using (Process program = Process.Start(start))
            {
                try
                {
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (!((IDictionary)Field(fixture.Server, "sessions")).Contains("1001") && DateTime.Now < end && !program.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.True(((IDictionary)Field(fixture.Server, "sessions")).Contains("1001"), "no logon");
                    Thread.Sleep(10000);
                    Assert.False(program.HasExited, "the program ended");
                }
                finally
                {
                    if (!program.HasExited)
                    {
                        program.Kill();
                    }
                }
            }
        }
    }
}

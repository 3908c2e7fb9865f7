/*
 * Drives MyDataGridViewPage inside a real form on a separate STA thread through UiThread.Run,
 * because its buttons are clicked from the form's Shown handler while Application.Run pumps
 * messages. Results are copied into locals captured by the lambdas and asserted only after that
 * thread has finished. The first test checks when clicks on "next" raise NextPage_Clicks and where
 * PageIndex stops; the second checks that DisableBtn keeps the event from being raised until
 * EnableBtn.
 */
using System;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using Xunit;

namespace Client.Tests.Controls
{
    [Collection("WinForms")]
    public class MyDataGridViewPageTests
    {
        /// <summary>
        /// Shows a pager with 95 records at 40 a page (3 pages), hooks NextPage_Clicks the way
        /// BillView's OutBillQuery does (step forward, step back past PageCount) and clicks "next" five times.
        /// </summary>
        [Fact]
        public void NextPage_RaisesItsEventAndStopsAtTheLastPage()
        {
            int raised = 0;
            long pageCount = 0;
            long pageIndex = 0;
            UiThread.Run(() =>
            {
                using (Form form = new Form())
                {
                    MyDataGridViewPage pager = new MyDataGridViewPage();
                    pager.Dock = DockStyle.Fill;
                    pager.NumPerPage = 40;
                    pager.TotalCount = 95;
                    // The handler moves PageIndex itself, and steps it back if it has gone past
                    // PageCount.
                    pager.NextPage_Clicks += new MyDataGridViewPage.NextPage_Click(delegate(object sender, EventArgs e)
                    {
                        raised++;
                        pager.PageIndex++;
                        if (pager.PageIndex > pager.PageCount)
                        {
                            pager.PageIndex--;
                        }
                    });
                    form.Controls.Add(pager);
                    form.Shown += delegate
                    {
                        // Controls.Find with searchAllChildren true also reaches the button inside
                        // the pager's nested controls.
                        Button next = (Button)pager.Controls.Find("btnNextPage", true)[0];
                        // With 95 records at 40 a page, PageCount is 3; starting on page 1, the
                        // first two clicks raise the event and move to pages 2 and 3, and the last
                        // three raise nothing, so raised ends at 2 and PageIndex at 3.
                        for (int i = 0; i < 5; i++)
                        {
                            next.PerformClick();
                        }
                        pageCount = pager.PageCount;
                        pageIndex = pager.PageIndex;
                        // Closing the form ends Application.Run, which lets UiThread.Run return.
                        form.Close();
                    };
                    Application.Run(form);
                }
            });
            Assert.Equal(3, pageCount);
            Assert.Equal(3, pageIndex);
            Assert.Equal(2, raised);
        }

        [Fact]
        public void DisableBtn_StopsThePagerEventsUntilEnableBtn()
        {
            int whileDisabled = -1;
            int afterEnable = -1;
            UiThread.Run(() =>
            {
                using (Form form = new Form())
                {
                    MyDataGridViewPage pager = new MyDataGridViewPage();
                    pager.NumPerPage = 10;
                    pager.TotalCount = 30;
                    int raised = 0;
                    pager.NextPage_Clicks += new MyDataGridViewPage.NextPage_Click(delegate { raised++; });
                    form.Controls.Add(pager);
                    form.Shown += delegate
                    {
                        Button next = (Button)pager.Controls.Find("btnNextPage", true)[0];
                        // PerformClick runs synchronously, so raised can be read right after each
                        // click: 0 while disabled, 1 after EnableBtn.
                        pager.DisableBtn();
                        next.PerformClick();
                        whileDisabled = raised;
                        pager.EnableBtn();
                        next.PerformClick();
                        afterEnable = raised;
                        form.Close();
                    };
                    Application.Run(form);
                }
            });
            Assert.Equal(0, whileDisabled);
            Assert.Equal(1, afterEnable);
        }
    }
}

/*
 * Shows MyMessageBox modally on its own STA thread and answers it from a WinForms timer, whose
 * ticks keep running inside the dialog's modal message loop on that same thread. ClickWhenShown
 * polls every 50 ms for a visible box, finds the button with the wanted DialogResult through
 * FindButton's search of nested controls, and clicks it. Any problem is handed to onProblem, which
 * stores it in a local that the test asserts is null after the thread ends, rather than asserting
 * inside the tick handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox;

namespace Client.Tests.Controls
{
    [Collection("WinForms")]
    public class MyMessageBoxTests
    {
        /// <summary>
        /// Clicks the button with the given DialogResult on the first open MyMessageBox, from a timer
        /// that ticks inside the dialog's modal loop. Gives up (and closes any box) after 10 s.
        /// </summary>
        private static Timer ClickWhenShown(DialogResult button, Action<string> onProblem)
        {
            // A System.Windows.Forms.Timer raises Tick on the thread that created it, which is the
            // thread that then shows the box.
            Timer timer = new Timer { Interval = 50 };
            DateTime deadline = DateTime.Now.AddSeconds(10);
            timer.Tick += delegate
            {
                MyMessageBox.MyMessageBox box = Application.OpenForms.OfType<MyMessageBox.MyMessageBox>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    // Stopping first keeps a later tick from acting on a box that is already
                    // closing.
                    timer.Stop();
                    Button target = FindButton(box, button);
                    if (target == null)
                    {
                        onProblem("no button with DialogResult " + button);
                        // Closing the box makes Show return, so the test ends and reports the
                        // problem instead of waiting on the UiThread timeout.
                        box.Close();
                    }
                    else
                    {
                        target.PerformClick();
                    }
                }
                else if (DateTime.Now > deadline)
                {
                    timer.Stop();
                    onProblem("no MyMessageBox was shown");
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Depth-first search of the control tree that returns the first Button with the given
        /// DialogResult, or null when there is none.
        /// </summary>
        private static Button FindButton(System.Windows.Forms.Control parent, DialogResult result)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                Button button = child as Button;
                if (button != null && button.DialogResult == result)
                {
                    return button;
                }
                Button inner = FindButton(child, result);
                if (inner != null)
                {
                    return inner;
                }
            }
            return null;
        }

        [Theory]
        [InlineData(MessageBoxButtons.OKCancel, DialogResult.Cancel)]
        [InlineData(MessageBoxButtons.OKCancel, DialogResult.OK)]
        [InlineData(MessageBoxButtons.YesNo, DialogResult.No)]
        [InlineData(MessageBoxButtons.YesNoCancel, DialogResult.Yes)]
        public void Show_ReturnsTheClickedButtonsResult(MessageBoxButtons buttons, DialogResult clicked)
        {
            DialogResult result = DialogResult.None;
            string problem = null;
            UiThread.Run(() =>
            {
                // The timer is started before Show blocks and disposed once it returns, so no tick
                // outlives this test.
                using (Timer timer = ClickWhenShown(clicked, p => problem = p))
                {
                    result = MyMessageBox.MyMessageBox.Show("确定下单吗？", "提示", buttons, MessageBoxIcon.Question, null);
                }
            });
            Assert.Null(problem);
            Assert.Equal(clicked, result);
        }

        [Fact]
        public void ShowWithoutMessageIcon_OKButtonReturnsOK()
        {
            DialogResult result = DialogResult.None;
            string problem = null;
            UiThread.Run(() =>
            {
                using (Timer timer = ClickWhenShown(DialogResult.OK, p => problem = p))
                {
                    // The cast selects the Show overload that takes an Icon, here with no icon at
                    // all.
                    result = MyMessageBox.MyMessageBox.Show("已是最后一页", "提示", MessageBoxButtons.OK, (System.Drawing.Icon)null);
                }
            });
            Assert.Null(problem);
            Assert.Equal(DialogResult.OK, result);
        }
    }
}

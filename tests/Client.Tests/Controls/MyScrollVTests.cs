/*
 * Checks that a MyScrollV bound to a DataGridView takes over the grid's vertical scrolling. A
 * 300x200 form holds a grid of 100 rows, more than fit on screen. After Binding, the grid should
 * keep only its horizontal bar, the custom bar should be visible, and a press on the track below
 * the thumb should scroll the grid down by one page of fully displayed rows.
 */
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using Xunit;

namespace Client.Tests.Controls
{
    [Collection("WinForms")]
    public class MyScrollVTests
    {
        /// <summary>MyScrollV with a mouse press that a test can send.</summary>
        private class ProbeScrollV : MyScrollV
        {
            /// <summary>
            /// Sends a left press and release at the bar's horizontal middle and height y through
            /// the protected mouse handlers, without moving the real mouse.
            /// </summary>
            internal void Press(int y)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, Width / 2, y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, Width / 2, y, 0));
            }
        }

        [Fact]
        public void BoundBar_ReplacesTheGridsBarAndPagesTheGridDown()
        {
            ScrollBars gridBars = ScrollBars.Both;
            bool barShown = false;
            int before = -1;
            int after = -1;
            int page = 0;
            UiThread.Run(() =>
            {
                using (Form form = new Form { ClientSize = new Size(300, 200) })
                {
                    // With AllowUserToAddRows off, the grid holds exactly the 100 added rows and
                    // no extra new-row line.
                    DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                    grid.Columns.Add("CommodityID", "CommodityID");
                    for (int i = 0; i < 100; i++)
                    {
                        grid.Rows.Add("IF" + i);
                    }
                    form.Controls.Add(grid);
                    ProbeScrollV bar = new ProbeScrollV();
                    bar.isLeftRightBtnShow = false;
                    form.Shown += delegate
                    {
                        // Binding runs in Shown, once the grid is sized and laid out, so
                        // DisplayedRowCount gives a real page size.
                        bar.Binding(grid);
                        gridBars = grid.ScrollBars;
                        barShown = bar.Visible;
                        before = grid.FirstDisplayedScrollingRowIndex;
                        page = grid.DisplayedRowCount(false);
                        // the thumb starts at the top, so a press near the bottom of the track is below it
                        bar.Press(bar.Height - 2);
                        after = grid.FirstDisplayedScrollingRowIndex;
                        form.Close();
                    };
                    Application.Run(form);
                }
            });
            Assert.Equal(ScrollBars.Horizontal, gridBars);
            Assert.True(barShown);
            Assert.Equal(0, before);
            Assert.True(page > 0);
            // One page down from row 0 puts the first shown row at the page size, e.g. 8 fully
            // displayed rows move it from 0 to 8.
            Assert.Equal(page, after);
        }
    }
}

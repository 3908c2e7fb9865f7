/*
 * Checks the background ComboBoxEx paints behind an item by calling its owner-draw handler on an
 * off-screen bitmap and reading one pixel. ProbeCombo exposes the protected OnDrawItem, and
 * NewCombo gives a white owner-draw combo with two items. A selected item is expected to take the
 * highlight color of the current Style, an unselected one the BackColor, and ItemBackColor is
 * expected to win when IsDefineItemForeColor is set.
 */
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using Xunit;

namespace Client.Tests.Controls
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which keeps the WinForms tests from
    /// overlapping.
    /// </summary>
    [Collection("WinForms")]
    public class ComboBoxExTests
    {
        /// <summary>ComboBoxEx with its owner-draw step callable on a bitmap.</summary>
        private class ProbeCombo : ComboBoxEx
        {
            /// <summary>
            /// Draws item index in the given state into bounds that cover the whole 120x20 bitmap,
            /// then samples x=116, y=10 so the item's text cannot tint the pixel.
            /// </summary>
            internal Color BackgroundOfItem(int index, DrawItemState state)
            {
                using (Bitmap bitmap = new Bitmap(120, 20))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    OnDrawItem(new DrawItemEventArgs(g, Font, new Rectangle(0, 0, 120, 20), index, state));
                    // far right of the item, away from its text
                    return bitmap.GetPixel(116, 10);
                }
            }
        }

        private static ProbeCombo NewCombo()
        {
            ProbeCombo combo = new ProbeCombo();
            combo.DrawMode = DrawMode.OwnerDrawFixed;
            combo.BackColor = Color.White;
            combo.Items.Add("IF1202");
            combo.Items.Add("IF1203");
            return combo;
        }

        [Fact]
        public void SelectedItem_TakesTheHighlightOfItsStyle()
        {
            using (ProbeCombo combo = NewCombo())
            {
                // Style is changed on the same control between draws, so each call shows the
                // highlight of the Style set just before it.
                combo.Style = ControlStyleEnum.Orange;
                Color orange = combo.BackgroundOfItem(0, DrawItemState.Selected);
                combo.Style = ControlStyleEnum.Blue;
                Color blue = combo.BackgroundOfItem(0, DrawItemState.Selected);
                Color unselected = combo.BackgroundOfItem(1, DrawItemState.None);

                Assert.Equal(Color.FromArgb(240, 123, 26).ToArgb(), orange.ToArgb());
                Assert.Equal(Color.FromArgb(42, 111, 201).ToArgb(), blue.ToArgb());
                Assert.Equal(Color.White.ToArgb(), unselected.ToArgb());
            }
        }

        [Fact]
        public void SelectedItem_UsesItemBackColorWhenDefined()
        {
            using (ProbeCombo combo = NewCombo())
            {
                combo.Style = ControlStyleEnum.Blue;
                // Setting this flag also makes ItemBackColor the selected background, ahead of the
                // Style's highlight.
                combo.IsDefineItemForeColor = true;
                combo.ItemBackColor = Color.Lime;

                Assert.Equal(Color.Lime.ToArgb(), combo.BackgroundOfItem(0, DrawItemState.Selected).ToArgb());
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace BillView.Library
{
    /// <summary>
    /// 布局类
    /// </summary>
    public class UILayout
    {
        /// <summary>
        /// 左右对齐
        /// </summary>
        /// <param name="baseCtr">基本控件</param>
        /// <param name="desCtr">目标控件</param>
        public static void RightAlign(Control baseCtr, Control desCtr)
        {
            Point p = baseCtr.Location;
            // Lines up the right edges of the two controls.
            desCtr.Location = new Point(p.X + baseCtr.Width - desCtr.Width, desCtr.Location.Y);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using SYSCommon.Library;

namespace QuoteTradeView.Library
{
    /// <summary>
    /// 界面缩放比例与控件位置计算（取自 UserInfoView.Library.FormStyleConfig）
    /// </summary>
    internal static class FormStyleConfig
    {
        /// <summary>
        /// 按字体大小得到的横向缩放（MainForm.SetFont 设置）
        /// </summary>
        public static float scaleX = 1;

        /// <summary>
        /// 计算Y坐标
        /// </summary>
        /// <param name="control"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static int CalculateY(Control control, int height)
        {
            // Returns the Y that centers a box of the given height on the control. Example:
            // control at Y 100 and 20 high, height 30 gives 95.
            return control.Location.Y - (height - control.Height) / 2;
        }

        /// <summary>
        /// 布局矩形随屏幕分辨率比例缩放
        /// </summary>
        /// <param name="rect">布局文件中的矩形</param>
        /// <returns></returns>
        public static Rectangle ResizeRect(Rectangle rect)
        {
            return new Rectangle(ControlLayout.ResizeX(rect.X), ControlLayout.ResizelHeight(rect.Y), ControlLayout.ResizeWidth(rect.Width), ControlLayout.ResizelHeight(rect.Height));
        }
    }
}

/*
 * Gives a PendingPanel a vertical scroll bar look by building a style with the arrow buttons
 * hidden, no images, colors from the panel and the system palette and a scaled width, then handing
 * it to the panel.
 */
using OwnDrawControl.Zenvovel.Control.MyPanel;

using OwnDrawControl.Zenvovel.Control.MyScrollV;
using SYSCommon.Library;
using System.Drawing;
using System.Windows.Forms;

namespace SaleHQ
{
    public class ScrollHandle
    {
        public static void SetScrollVStyle(PendingPanel dgv)
        {
            MyScrollVStyle myStyle = new MyScrollVStyle();
            myStyle.IsLeftRightBtnShow = false;                           //设置滚动条上的左右按钮是否显示
            myStyle.ScrollBarBackImage = null;    //设置刷新条背景图片
            myStyle.ScrollBarBackImageOver = null;  //设置刷新条背景图片
            myStyle.ScrollBackImage = null;//设置底色板背景图片
            // Uses the panel's current back color so the track blends in.
            myStyle.ScrollBackColor = dgv.BackColor; //设置底色板背景色
            myStyle.ScrollBarBackColor = SYSCommon.Library.SysColors.ScrollBarColor; //设置刷新条背景色                
            myStyle.ScrollBarBackColorOver = SYSCommon.Library.SysColors.ScrollBarColor; //设置刷新条背景色
            myStyle.OtherColor = Color.Transparent;                       //当背景图片不够铺成时，用此颜色补足。默认为透明
            // The base width of 12 goes through ResizeX instead of being used as raw pixels.
            myStyle.ScrollWidth = SYSCommon.Library.ControlLayout.ResizeX(12);
            dgv.SetScrollVStyle(myStyle);

        }
    }
}

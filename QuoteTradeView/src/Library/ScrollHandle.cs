/*
 * Applies a flat look straight to standalone scrollbar controls: arrow buttons are hidden, image
 * backgrounds are cleared so colours are used, the track takes the system background colour and
 * the bar takes the scrollbar colour.
 */
using System.Drawing;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using SYSCommon.Library;
namespace QuoteTradeView.Library
{
    public static class ScrollHandle
    {
        /// <summary>
        /// 设置水平滚动条样式
        /// </summary>
        /// <param name="scrollH"></param>
        public static void SetScrollHStyle(MyScrollH scrollH)
        {
            scrollH.isLeftRightBtnShow = false;
            scrollH.ScrollBarBackImage = null;
            scrollH.ScrollBarBackImageOver = null;
            scrollH.ScrollBackImage = null;
            scrollH.ScrollBackColor = SysColors.BackColor;
            scrollH.ScrollBarBackColor = SysColors.ScrollBarColor;
        }

        /// <summary>
        /// 设置垂直滚动条样式
        /// </summary>
        /// <param name="scrollV"></param>
        public static void SetScrollVStyle(MyScrollV scrollV)
        {
            scrollV.isLeftRightBtnShow = false;
            scrollV.ScrollBarBackImage = null;
            scrollV.ScrollBarBackImageOver = null;
            scrollV.ScrollBackImage = null;
            scrollV.ScrollBackColor = SysColors.BackColor;
            scrollV.ScrollBarBackColor = SysColors.ScrollBarColor;
            // The vertical bar's extra colour is transparent here. The hover colour is not set,
            // unlike in the grid styles.
            scrollV.OtherColor = Color.Transparent;
        }
       
    }
}

/*
 * A custom panel that scrolls its contents and lets its owner change the style of its vertical
 * scroll bar.
 */
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace SaleHQ
{
    /// <summary>
    /// 挂单面板：放置直供商品的行情卡片，内容多时纵向滚动。
    /// </summary>
    public class PendingPanel : MyPanel
    {
        public PendingPanel()
        {
            // Turns on scrolling when the contents are larger than the panel.
            this.AutoScroll = true;
        }

        /// <summary>
        /// 设置纵向滚动条样式
        /// </summary>
        public void SetScrollVStyle(MyScrollVStyle style)
        {
            this.ScrollVStyle = style;
        }
    }
}

using System.Drawing;

namespace OwnDrawControl.Zenvovel.Control.MyScrollV
{
    /// <summary>
    /// 垂直滚动条样式，赋给 MyDataGridView、MyPanel、MyListBox 的 ScrollVStyle 或 MyTreeView.SetScrollVStyle
    /// </summary>
    public class MyScrollVStyle
    {
        /// <summary>上下端点滚动箭头是否显示</summary>
        public bool IsLeftRightBtnShow { get; set; }
        /// <summary>滑块背景图片</summary>
        public Image ScrollBarBackImage { get; set; }
        /// <summary>滑块背景图片 MouseOver 状态</summary>
        public Image ScrollBarBackImageOver { get; set; }
        /// <summary>底色板背景图片</summary>
        public Image ScrollBackImage { get; set; }
        /// <summary>底色板背景色</summary>
        public Color ScrollBackColor { get; set; }
        /// <summary>滑块颜色</summary>
        public Color ScrollBarBackColor { get; set; }
        /// <summary>滑块颜色 MouseOver 状态</summary>
        public Color ScrollBarBackColorOver { get; set; }
        /// <summary>空白区域颜色</summary>
        public Color OtherColor { get; set; }
        /// <summary>滚动条宽度，0 表示不改变</summary>
        public int ScrollWidth { get; set; }

        public MyScrollVStyle()
        {
            ScrollBackColor = Color.FromArgb(240, 240, 240);
            ScrollBarBackColor = Color.FromArgb(190, 190, 190);
            OtherColor = Color.Transparent;
        }
    }
}

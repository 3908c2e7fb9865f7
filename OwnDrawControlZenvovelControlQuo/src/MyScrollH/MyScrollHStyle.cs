using System.Drawing;

namespace OwnDrawControl.Zenvovel.Control.MyScrollH
{
    /// <summary>
    /// 水平滚动条样式，赋给 MyDataGridView、MyPanel 的 ScrollHStyle
    /// </summary>
    public class MyScrollHStyle
    {
        /// <summary>左右端点滚动箭头是否显示</summary>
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

        public MyScrollHStyle()
        {
            ScrollBackColor = Color.FromArgb(240, 240, 240);
            ScrollBarBackColor = Color.FromArgb(190, 190, 190);
        }
    }
}

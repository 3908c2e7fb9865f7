namespace OwnDrawControl.Zenvovel.Control.MyTabControl
{
    /// <summary>
    /// TabControlEx 选项卡标题的形状
    /// </summary>
    public enum StyleEnum
    {
        /// <summary>上边圆角（半径 Radius）</summary>
        Round,
        /// <summary>梯形（两侧斜边的水平距离 SlopeDis）</summary>
        MyTabControl,
        /// <summary>矩形</summary>
        Custom
    }
}

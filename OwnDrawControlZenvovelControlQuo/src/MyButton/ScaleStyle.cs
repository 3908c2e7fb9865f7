namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// 按钮图片的缩放方式。只是 QuoteTradeView 的 MainForm.cs 里一个别名（using ScaleStyle = ...）的目标，没有控件读取它。
    /// </summary>
    public enum ScaleStyle
    {
        /// <summary>原始大小</summary>
        None,
        /// <summary>拉伸</summary>
        Stretch
    }
}

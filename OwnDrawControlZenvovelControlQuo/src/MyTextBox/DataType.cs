namespace OwnDrawControl.Zenvovel.Control.MyTextBox
{
    /// <summary>
    /// MyTextBox 允许输入的内容
    /// </summary>
    public enum DataType
    {
        /// <summary>不限制</summary>
        Normal,
        /// <summary>不限制</summary>
        String,
        /// <summary>不限制</summary>
        StringType,
        /// <summary>只能输入数字</summary>
        Int,
        /// <summary>只能输入数字</summary>
        Integer,
        /// <summary>只能输入汉字</summary>
        Chinese,
        /// <summary>不限制</summary>
        AllChar,
        /// <summary>不限制</summary>
        Any,
        /// <summary>不限制</summary>
        Unknow,
        /// <summary>不限制</summary>
        Default
    }
}

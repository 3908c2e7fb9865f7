namespace UserInfoView.VO
{
    /// <summary>
    /// 列数据类型（ColItemInfo.DataType，列配置文件的第4项）
    /// </summary>
    public enum EDataType
    {
        /// <summary>
        /// 字符串
        /// </summary>
        str = 0,
        /// <summary>
        /// 长整型
        /// </summary>
        lon = 1,
        /// <summary>
        /// 浮点
        /// </summary>
        dou = 2,
        /// <summary>
        /// 整型
        /// </summary>
        num = 3,
        /// <summary>
        /// 短整型
        /// </summary>
        sho = 4,
        /// <summary>
        /// 图片
        /// </summary>
        picture = 5,
        /// <summary>
        /// 勾选
        /// </summary>
        boolean = 6
    }
}

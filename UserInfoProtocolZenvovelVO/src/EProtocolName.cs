namespace UserInfoProtocol.Zenvovel.VO
{
    /// <summary>
    /// 协议名称
    /// </summary>
    public enum EProtocolName
    {
        /// <summary>
        /// 获取登录用户信息(系统中个人)
        /// </summary>
        userinfo_query,
        /// <summary>
        /// 查询用户绑定的设备
        /// </summary>
        userdevice_query,
        /// <summary>
        /// 删除用户绑定的设备
        /// </summary>
        userdevice_delete
    }
}

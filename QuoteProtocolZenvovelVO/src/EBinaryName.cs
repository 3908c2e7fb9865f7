namespace QuoteProtocol.Zenvovel.VO
{
	/// <summary>
	/// Numbers are explicit and not in declaration order. Keep each number tied to its name.
	/// </summary>
	public enum EBinaryName
	{
        /// <summary>
        /// 商品行情
        /// </summary>
		c_d_q = 1,
        /// <summary>
        /// 商品行情品种
        /// </summary>
        c_d_q_m = 3,
        /// <summary>
        /// 系统时间
        /// </summary>
        sys_time_query = 2
	}
}

namespace ReactService.Enum
{
    /// <summary>
    /// 会员类型
    /// </summary>
    public enum MemberType
    {
        /// <summary>
        /// Zero is C, so an unset member type reads as C.
        /// </summary>
        C = 0,
        B = 1
    }
}

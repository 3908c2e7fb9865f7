namespace ReactService.Enum
{
    /// <summary>
    /// 身份
    /// </summary>
    public enum EIdentity
    {
        /// <summary>
        /// Zero is Client, so an unset identity reads as a client.
        /// </summary>
        Client = 0,
        Member = 1
    }
}

/*
 * Condition for the counterpart trader query, carrying a single flag.
 */
namespace ReactService.VO
{
    #region 对方交易员信息查询条件VO

    /// <summary>
    /// 对方交易员信息查询条件VO
    /// </summary>
    public class EspecialMemberQueryConditionVO
    {
        public EspecialMemberQueryConditionVO()
        {

        }

        /// <summary>
        /// Defaults to 1. EspecialMemberQueryService copies it unchanged into the request's
        /// IsGetDefault.
        /// </summary>
        private short IS_D = 1;
        /// <summary>
        /// 是否获取默认
        /// </summary>
        public short IsGetDefault
        {
            get { return IS_D; }
            set { IS_D = value; }
        }
    }
    #endregion
}

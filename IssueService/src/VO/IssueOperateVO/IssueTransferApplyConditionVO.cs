/*
 * Holds the buyer type, buyer ID, commodity and quantity for a transfer application as plain
 * string properties over private fields.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 过户转让申请查询条件VO
    /// </summary>
    public class IssueTransferApplyConditionVO
    {
        #region 变量
        /// <summary>
        /// Each backing field defaults to an empty string, so reading a property that was never set
        /// gives "" instead of null; the setters do no validation, so null or any text can be
        /// stored.
        /// </summary>
        private string ABT = string.Empty;
        private string ABI = string.Empty;
        private string COI = string.Empty;
        private string TQ = string.Empty;
        #endregion
        #region 属性
        /// <summary>
        /// 买方类型
        /// </summary>
        public string AcceptBelongerType
        {
            get { return ABT; }
            set { ABT = value; }
        }

        /// <summary>
        /// 买方编号
        /// </summary>
        public string AcceptBelongerID
        {
            get { return ABI; }
            set { ABI = value; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public string TransferQty
        {
            get { return TQ; }
            set { TQ = value; }
        }
        #endregion
    }
}

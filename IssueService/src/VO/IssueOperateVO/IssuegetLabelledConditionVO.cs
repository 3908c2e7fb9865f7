/*
 * Holds a labelling request's warehouse ID, start and end numbers, and delivery application ID.
 * Every value is a string that starts as string.Empty and is stored exactly as given.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 请求配票条件信息
    /// </summary>
    public class IssuegetLabelledConditionVO
    {
        #region 仓库ID  参数:WI
        private string WI = string.Empty;
        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get
            {
                return this.WI;
            }
            set
            {
                this.WI = value;
            }
        }
        #endregion

        #region 证物起号  参数:SN
        /// <summary>
        /// The start number is a string, so no numeric parsing happens here.
        /// </summary>
        private string SN = string.Empty;
        /// <summary>
        /// 证物起号
        /// </summary>
        public string StartNO
        {
            get
            {
                return this.SN;
            }
            set
            {
                this.SN = value;
            }
        }
        #endregion

        #region 证物止号  参数:EN
        /// <summary>
        /// The end number is likewise a string, and nothing checks that it is not below StartNO.
        /// </summary>
        private string EN = string.Empty;
        /// <summary>
        /// 证物止号
        /// </summary>
        public string EndNO
        {
            get
            {
                return this.EN;
            }
            set
            {
                this.EN = value;
            }
        }
        #endregion

        #region 交收申请单ID  参数:DAI
        /// <summary>
        /// The delivery application ID is stored in DAI without any format check.
        /// </summary>
        private string DAI = string.Empty;
        /// <summary>
        /// 交收申请单ID
        /// </summary>
        public string DeliveryApplyID
        {
            get
            {
                return this.DAI;
            }
            set
            {
                this.DAI = value;
            }
        }
        #endregion
    }
}

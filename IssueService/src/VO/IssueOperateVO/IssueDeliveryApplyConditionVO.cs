/*
 * Holds the values for a delivery application: commodity, warehouse, quantity, date and
 * verification code. All of them are strings that start empty rather than null.
 */
namespace IssueService.VO.IssueOperateVO
{
    public class IssueDeliveryApplyConditionVO
    {
        #region -----静态方法-----
        public IssueDeliveryApplyConditionVO()
        { 
        }
        #endregion -----静态方法-----

        #region -----公共字段-----

        //商品代码
        private string COI = string.Empty;

        //交收仓库
        private string WI = string.Empty;

        //交收申请数量
        private string DQ = string.Empty;

        //交收日期
        private string DD = string.Empty;

        //手机验证码
        private string V = string.Empty;



        #endregion -----公共字段-----

        #region -----公共属性-----

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 交收仓库
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }



        /// <summary>
        /// 交收申请数量
        /// </summary>
        public string DeliveryQty
        {
            get { return DQ; }
            set { DQ = value; }
        }

        /// <summary>
        /// 交收日期
        /// </summary>
        public string DeliveryDate
        {
            get { return DD; }
            set { DD = value; }
        }

        /// <summary>
        /// 手机验证码
        /// </summary>
        public string VerifyCode
        {
            get { return V; }
            set { V = value; }
        }

        #endregion -----公共属性-----
    }
}

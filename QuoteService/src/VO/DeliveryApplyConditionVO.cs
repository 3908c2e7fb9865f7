/*
 * Carries the inputs of a delivery application, namely a holding number, a delivery quantity and a
 * bill number, each read and written through a plain property with no checks.
 */
namespace QuoteService.VO
{
    public class DeliveryApplyConditionVO
    {
        #region 成员变量

        private long holdID;
        private long deliveryQty;
        private string billID;
        private string billQty;

        #endregion

        #region ==========构造函数==========

        public DeliveryApplyConditionVO()
        {
        }

        #endregion



        #region ==========公共属性==========

        /// <summary> 提单编号 </summary>
        public string BillID
        {
            get { return this.billID; }
            set { this.billID = value; }
        }

        /// <summary> 持仓编号 </summary>
        public long HoldID
        {
            get { return this.holdID; }
            set { this.holdID = value; }
        }

        /// <summary> 交收（申报）数量 </summary>
        public long DeliveryQty
        {
            get { return this.deliveryQty; }
            set { this.deliveryQty = value; }
        }

        #endregion
    }
}

/*
 * Condition carrying a single DeliveryApplyID, a long that reads 0 until set. The constructor does
 * no other initialisation.
 */
using ReactService.Enum;

namespace ReactService.VO
{
    #region 入金查询条件VO

    /// <summary>
    /// 入金查询条件VO
    /// </summary>
    public class PaymentConditionVO
    {
        public PaymentConditionVO()
        {

        }
        private long deliveryApplyID;
        public long DeliveryApplyID
        {
            get { return deliveryApplyID; }
            set { deliveryApplyID = value; }            
        }
    }
    #endregion
}

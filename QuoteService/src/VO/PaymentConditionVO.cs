/*
 * Carries one 64-bit ID through a plain get/set property; the parameterless constructor leaves it
 * at zero until set.
 */
using System;

namespace QuoteService.VO
{
    public class PaymentConditionVO
    {
        public PaymentConditionVO() { }

        /// <summary>
        /// 提货申请单ID
        /// </summary>
        private Int64 deliveryApplyID;
        public Int64 DeliveryApplyID
        {
            get
            {
                return deliveryApplyID;
            }
            set
            {
                deliveryApplyID = value;
            }
        }
    }
}

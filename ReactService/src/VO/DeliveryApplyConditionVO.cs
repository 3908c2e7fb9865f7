/*
 * Condition for a delivery application, exposing a hold ID, a delivery quantity and a bill ID
 * through properties. The two numeric values start at zero and the bill ID starts at null.
 */
using System;

namespace ReactService.VO
{
    public class DeliveryApplyConditionVO
    {
        long holdID;
        long deliveryQty;
        string billID;
        String billQty;
        public DeliveryApplyConditionVO()
        { }

        public string BillID
        {
            get { return billID; }
            set { billID = value; }
        }

        public long HoldID
        {
            get { return this.holdID; }
            set { this.holdID = value; }
        }

        public long DeliveryQty
        {
            get { return this.deliveryQty; }
            set { this.deliveryQty = value; }
        }
    }
}

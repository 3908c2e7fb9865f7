/*
 * Holds the delivery application ID read by DeliveryRevokeService when it builds a revoke request;
 * the field is initialised so it never starts out null.
 */
namespace BillService.VO
{
    /// <summary>
    /// Names the delivery application to revoke.
    /// </summary>
    public class DeliveryRevokeConditionVO
    {
        private string deliveryApplyID = string.Empty;

        public string DeliveryApplyID
        {
            get
            {
                return this.deliveryApplyID;
            }
            set
            {
                this.deliveryApplyID = value;
            }
        }
    }
}

/*
 * Holds the inputs for revoking conditional orders, a list of conditional order numbers and a
 * customer ID, in plain backing fields with no validation; the list is stored as given, without
 * copying.
 */
using System.Collections.Generic;

namespace IssueService.VO
{
    public class ConditionRevokeConditionVO
    {
        public ConditionRevokeConditionVO()
        {

        }

        private List<long> ORDER_NO;

        /// <summary>
        /// 条件委托单号
        /// </summary>
        public List<long> ConditionOrderNo
        {
            get { return ORDER_NO; }
            set { ORDER_NO = value; }
        }

        private string CUSTOMER_ID;

        /// <summary>
        /// 用户ID
        /// </summary>
        public string CustomerID
        {
            get { return CUSTOMER_ID; }
            set { CUSTOMER_ID = value; }
        }
    }
}

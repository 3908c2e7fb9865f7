/*
 * Carries the HoldNum for a fee query request; if unset, it reads as an empty string rather than
 * null.
 */
namespace SaleService.VO.SaleTradeVO
{
    public class HoldtoScoreFeeQueryConditionVO
    {
        private string _HoldNum = string.Empty;

        /// <summary>
        /// 库存号
        /// </summary>
        public string HoldNum
        {
            get { return _HoldNum; }
            set { _HoldNum = value; }
        }
    }
}

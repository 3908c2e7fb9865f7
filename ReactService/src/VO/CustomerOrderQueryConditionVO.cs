/*
 * Query condition holding one commodity ID, which starts as an empty string rather than null until
 * a caller sets it.
 */
namespace ReactService.VO
{
    public class CustomerOrderQueryConditionVO
    {
        string COMMODITY_ID = string.Empty;

        public CustomerOrderQueryConditionVO()
        { }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { this.COMMODITY_ID = value; }
        }
    }    
}

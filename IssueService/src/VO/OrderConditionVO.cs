/*
 * Holds the values an order form sends: direction, commodity, price, quantity and a time setting.
 * A new instance starts with 1, an empty string, 0, 0 and null respectively, and no setter
 * validates its input.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 委托操作界面需要上送的值
    /// </summary>
    public class OrderConditionVO
    {
        #region -----静态方法-----
        public OrderConditionVO()
        { 
        }
        #endregion -----静态方法-----

        #region -----公共字段-----
        //购销方向
        private short buySell = 1;
        //商品代码
        private string commodityID = string.Empty;
        //价格
        private double price = 0;
        //委托数量
        private long quantity = 0;
        //时效
        private string TI;
        #endregion -----公共字段-----

        #region -----公共属性-----
        /// <summary>
        /// 购销方向
        /// </summary>
        public  short BuySell
        {
            get { return buySell; }
            set { buySell = value; } 
        }
        
        /// <summary>
        /// 商品代码
        /// </summary>
        public  string CommodityID
        {
            get { return commodityID; } 
            set { commodityID = value; } 
        }
        
        /// <summary>
        /// 价格
        /// </summary>
        public  double Price
        {
            get { return price; } 
            set { price = value; } 
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        /// <summary>
        /// 时效
        /// </summary>
        public string TimeConsuming
        {
            get { return TI; }
            set { TI = value; }
        }

        #endregion -----公共属性-----
    }
}

/*
 * Carries the inputs of an order, such as side, commodity, price and quantity, in short private
 * fields behind descriptively named properties. Every property except IsPartTrade passes its value
 * straight through, while IsPartTrade converts between a short and a string field.
 */
namespace ReactService.VO
{
    public class OrderXConditionVO
    {
        #region 成员变量
        private short BS;	//买卖方向
        private string CN;	//商品名称
        private string COI;	//商品标识（1号金、100克银、1千克铂等）
        private double OP;	//委托价格
        private long OQ;	//委托数量
        private double SL;	//止损价格
        private double SP;	//止盈价格
        private string ED;	//有效期类型
        private string OI;	//交易员代码（对于IB会员必须填写，即会员用自己的交易用户名，而不是电话号码等）
        private string TI;	//交易密码（对于IB会员必须填写，是为IB服务的）
        private string PT;	//是否部成部撤（为空或者0认为是全成全撤，1为部成部撤）
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public OrderXConditionVO() { }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            set { this.CN = value; }
            get { return this.CN; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            set { this.BS = value; }
            get { return this.BS; }
        }

        /// <summary>
        /// 商品标识（1号金、100克银、1千克铂等）
        /// </summary>
        public string CommodityID
        {
            set { this.COI = value; }
            get { return this.COI; }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            set { this.OP = value; }
            get { return this.OP; }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQuantity
        {
            set { this.OQ = value; }
            get { return this.OQ; }
        }

        /// <summary>
        /// 止损价格
        /// </summary>
        public double StopLossPrice
        {
            set { this.SL = value; }
            get { return this.SL; }
        }

        /// <summary>
        /// 止盈价格
        /// </summary>
        public double StopProfitPrice
        {
            set { this.SP = value; }
            get { return this.SP; }
        }

        /// <summary>
        /// 有效期类型
        /// </summary>
        public string ValidityType
        {
            set { this.ED = value; }
            get { return this.ED; }
        }

        /// <summary>
        /// 交易员代码（对于IB会员必须填写，即会员用自己的交易用户名，而不是电话号码等）
        /// </summary>
        public string TradeTargerID
        {
            // The field comment says this is required for IB members, but nothing here enforces
            // it; the value is stored and returned as given.
            set { this.OI = value; }
            get { return this.OI; }
        }

        /// <summary>
        /// 交易密码（对于IB会员必须填写，是为IB服务的）
        /// </summary>
        public string RandomKey
        {
            // Backed by TI, which its field comment describes as the trading password; the value
            // is held and returned unchanged.
            set { this.TI = value; }
            get { return this.TI; }
        }

        /// <summary>
        /// 是否部成部撤
        /// </summary>
        public short IsPartTrade
        {
            // Setting converts the short to its decimal text, so 1 is stored as "1". Any other
            // number is stored the same way, even though the field comment defines only 0 and 1.
            set { this.PT = value.ToString(); }
            // Reading parses PT back with StrToShort, passing 0 as the second argument. When the
            // property was never set, PT is null, which the field comment counts as
            // all-or-nothing, the same meaning as 0.
            get { return UtilCommon.ConvertType.StrToShort(this.PT, 0); }
        }
    }
}

/*
 * Carries the inputs of a limit order that opens or closes a position: commodity, direction,
 * price, quantity, order type, close mode and holding number, plus display and security-control
 * fields. Every member is a plain get/set pair except IsPartTrade, which is stored as a string and
 * converted when read.
 */
using UtilCommon;

using ReactService.Enum;

namespace ReactService.VO
{
    #region 限价下单(开仓/平仓)条件VO

    /// <summary>
    /// 限价下单(开仓/平仓)条件VO
    /// </summary>
    public class OrderSConditionVO
    {
        public OrderSConditionVO()
        {

        }


        private string commodityName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return commodityName; }
            set { commodityName = value; }
        }

        /// <summary>
        /// IsFSJC and FSJCQuantity read false and 0 until they are set.
        /// </summary>
        private bool isFSJC;
        /// <summary>
        /// 是否平仓
        /// </summary>
        public bool IsFSJC
        {
            get { return isFSJC ; }
            set { isFSJC = value; }
        }

        private long fSJCQty;
        /// <summary>
        /// 平仓数量
        /// </summary>
        public long FSJCQuantity
        {
            get { return fSJCQty; }
            set { fSJCQty = value ; }
        }
        
        
        
        /// <summary>
        /// BuySell, OrderType and CloseMode are raw shorts that default to 0. No enum restricts
        /// their values.
        /// </summary>
        private short BS;
        /// <summary>
        /// 买卖类型
        /// </summary>
        public short BuySell
        {
            get { return BS; }
            set { BS = value; }
        }

        private string COI;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// OrderPrice is a double and OrderQuantity a long. Nothing here checks their sign or
        /// range.
        /// </summary>
        private double OP;
        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            get { return OP; }
            set { OP = value; }
        }

        private long OQ;
        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQuantity
        {
            get { return OQ; }
            set { OQ = value; }
        }

        private short OS;
        /// <summary>
        /// 委托类型
        /// </summary>
        public short OrderType
        {
            get { return OS; }
            set { OS = value; }
        }

        /// <summary>
        /// DotDiff starts at 0, meaning no decimal places, until the caller sets it.
        /// </summary>
        private short D = 0;
        /// <summary>
        /// 小数点位数
        /// </summary>
        public short DotDiff
        {
            get { return D; }
            set { D = value; }
        }


        private short CM;
        /// <summary>
        /// 平仓方式
        /// </summary>
        public short CloseMode
        {
            get { return CM; }
            set { CM = value; }
        }

        /// <summary>
        /// HoldingID starts at 0 until set.
        /// </summary>
        private long HN = 0;
        /// <summary>
        /// 库存编号
        /// </summary>
        public long HoldingID
        {
            get { return HN; }
            set { HN = value; }
        }

        private string OI;
        /// <summary>
        /// 委托方编号
        /// </summary>
        public string TradeTargerID
        {
            get { return OI; }
            set { OI = value; }
        }

        private string TI;
        /// <summary>
        /// 安全控件随码
        /// </summary>
        public string RandomKey
        {
            get { return TI; }
            set { TI = value; }
        }
        
        /// <summary>
        /// Backing text for IsPartTrade. Setting 1 stores "1", and reading parses it back with
        /// ConvertType.StrToShort(PT, 0). A field that was never set is still null.
        /// </summary>
        private string PT;

        public short IsPartTrade
        {
            get { return ConvertType.StrToShort(PT, 0); }
            set { PT = value.ToString(); }
        }
    }
    #endregion
}

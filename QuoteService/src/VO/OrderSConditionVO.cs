/*
 * Holds the values needed to place an order, each kept in a private field and exposed unchanged
 * through a get/set property with no validation.
 */
using System;

namespace QuoteService.VO
{
    /// <summary> 下单时所需条件类 </summary>
    public class OrderSConditionVO
    {
        #region 成员变量

        /// <summary>
        /// The short private fields back the descriptive properties below, for example BS behind
        /// BuySell and COI behind CommodityID.
        /// </summary>
        private Int16 BS;                    //委托会员买卖标志 0:卖，1:买
        private String COI;                 //商品代码
        private double OP;                   //委托价格
        private long OQ;                     //委托数量
        private short OS;                    //委托类型 
        private short D;                     //档差
        /// <summary>
        /// CloseMode stores any Int16, so values outside 1 to 3 are kept as given.
        /// </summary>
        private short CM;                    //平仓方式 1：指定平仓 2：优先平仓 3：自动平仓
        private long HN;                     //持仓明细编号（0：新增，>0：持有仓）
        /// <summary>
        /// Read and written through the TradeTargerID property.
        /// </summary>
        private string OI;              //验证提交指令的机构代码信息
        /// <summary>
        /// Read and written through the RandomKey property.
        /// </summary>
        private String TI;                   //各个机构在进行交易操作时所产生的交易流水号
        /// <summary>
        /// Exposed as FSJCQuantity.
        /// </summary>
        private long fSJCQty;             //浮商检出货量
        /// <summary>
        /// Exposed as IsFSJC.
        /// </summary>
        private bool isFSJC;             //是否是浮商检仓是上架（或确认货单）
        private string commodityName;

        #endregion

        #region ==========构造函数==========

        public OrderSConditionVO()
        {
        }

        #endregion

        #region ==========公共属性==========

        public string CommodityName
        {
            get { return this.commodityName; }
            set { this.commodityName = value; }
        }

        public Boolean IsFSJC
        {
            get { return this.isFSJC; }
            set { this.isFSJC = value; }
        }

        public long FSJCQuantity
        {
            get { return this.fSJCQty; }
            set { this.fSJCQty = value; }
        }

        /// <summary> 委托会员买卖标志 0:卖，1:买 </summary>
        public Int16 BuySell
        {
            get { return this.BS; }
            set { this.BS = value; }
        }

        /// <summary> 商品代码</summary>
        public String CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary> 委托价格</summary>
        public double OrderPrice
        {
            get { return this.OP; }
            set { this.OP = value; }
        }

        /// <summary> 委托数量</summary>
        public long OrderQuantity
        {
            get { return this.OQ; }
            set { this.OQ = value; }
        }

        /// <summary> 委托类型</summary>
        public Int16 OrderType
        {
            get { return this.OS; }
            set { this.OS = value; }
        }

        /// <summary> 档差</summary>
        public Int16 DotDiff
        {
            get { return this.D; }
            set { this.D = value; }
        }

        /// <summary> 平仓方式 1：指定平仓 2：优先平仓 3：自动平仓 </summary>
        public Int16 CloseMode
        {
            get { return this.CM; }
            set { this.CM = value; }
        }

        /// <summary> 持仓明细编号（0：新增，>0：持有仓） </summary>
        public long HoldingID
        {
            get { return this.HN; }
            set { this.HN = value; }
        }

        /// <summary> 交易标识 </summary>
        public String TradeTargerID
        {
            get { return this.OI; }
            set { this.OI = value; }
        }

        /// <summary> 交易流水号 </summary>
        public String RandomKey
        {
            get { return this.TI; }
            set { this.TI = value; }
        }

        #endregion
    }
}

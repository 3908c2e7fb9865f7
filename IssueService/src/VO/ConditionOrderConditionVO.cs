/*
 * Holds the fields of a conditional order to be added: who places it, what and how much to trade,
 * how it opens or closes, and the trigger condition. Each public property reads and writes one
 * private upper-case field, with no validation or conversion. Several properties are named
 * differently from their fields: OrderType uses SETTLE_BASIS, OrderConmmodityID uses COMMODITY_ID,
 * AppointColsePrice uses L_PRICE, AppointTimeFlag uses TIMEFLAG and RemaindTime uses CONEXPIRE.
 */
using System;

namespace IssueService.VO
{
    /// <summary>
    /// 条件单添加条件VO
    /// </summary>
    public class ConditionOrderConditionVO
    {
        #region 私有成员变量
        /// <summary>
        /// All fields start at their CLR defaults, null for strings and 0 for numbers, because the
        /// constructor sets nothing.
        /// </summary>
        private string FIRM_ID;
        private string TRADER_ID;
        private string CUSTOMER_ID;
        private Int16 BUY_SELL;
        private string COMMODITY_ID;
        /// <summary>
        /// The order price is a double, while the closing price in L_PRICE is a long, so the two
        /// are not stored in the same type.
        /// </summary>
        private double PRICE;
        private long QTY;
        private Int16 SETTLE_BASIS;
        private Int16 CLOSEMODE;
        private Int16 TIMEFLAG;
        private long L_PRICE;
        private Int16 BILLTYPE;
        private Int16 SO;
        private string CONCOMMODITYID;
        private Int16 CONTYPE;
        private Int16 CONOPERATOR;
        private double CONPRICE;
        private string CONEXPIRE;

        #endregion

        #region 构造函数
        /// <summary>
        /// No field is initialised, so unset string properties read as null rather than
        /// string.Empty.
        /// </summary>
        public ConditionOrderConditionVO()
        {
        }
        #endregion

        #region 属性成员

        /// <summary>
        /// 交易商编号
        /// </summary>
        public string FirmID
        {
            get
            {
                return FIRM_ID;
            }
            set
            {
                FIRM_ID = value;
            }
        }

        /// <summary>
        /// 交易员编号
        /// </summary>
        public string TraderID
        {
            get
            {
                return TRADER_ID;
            }
            set
            {
                TRADER_ID = value;
            }
        }

        /// <summary>
        /// 会员编号
        /// </summary>
        public string CustomerID
        {
            get
            {
                return CUSTOMER_ID;
            }
            set
            {
                CUSTOMER_ID = value;
            }
        }
        /// <summary>
        /// 开平方式
        /// </summary>
        public Int16 OrderType
        {
            get
            {
                // OrderType is stored in SETTLE_BASIS, not in a field named after the property.
                return SETTLE_BASIS;
            }
            set
            {
                SETTLE_BASIS = value;
            }
        }

        /// <summary>
        /// 平仓方式
        /// </summary>
        public Int16 CloseMode
        {
            get
            {
                return CLOSEMODE;
            }
            set
            {
                CLOSEMODE = value;
            }
        }

        /// <summary>
        /// 期限单标记
        /// </summary>
        public Int16 AppointTimeFlag
        {
            get
            {
                // AppointTimeFlag is stored in TIMEFLAG.
                return TIMEFLAG;
            }
            set
            {
                TIMEFLAG = value;
            }
        }

        /// <summary>
        /// 平仓指定价格
        /// </summary>
        public Int64 AppointColsePrice
        {
            get
            {
                // AppointColsePrice is stored in L_PRICE as Int64, so a fractional price cannot be
                // kept here, unlike OrderPrice and ConditionPrice.
                return L_PRICE;
            }
            set
            {
                L_PRICE = value;
            }
        }
        /// <summary>
        /// 交易方式
        /// </summary>
        public Int16 BillTradeType
        {
            get
            {
                return BILLTYPE;
            }
            set
            {
                BILLTYPE = value;
            }
        }

        /// <summary>
        /// 特殊单类型
        /// </summary>
        public Int16 SpecialOrderType
        {
            get
            {
                // SpecialOrderType is stored in the field SO.
                return SO;
            }
            set
            {
                SO = value;
            }
        }

        /// <summary>
        /// 条件商品编号
        /// </summary>
        public string ConCommodityID
        {
            get
            {
                return CONCOMMODITYID;
            }
            set
            {
                CONCOMMODITYID = value;
            }
        }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string OrderConmmodityID
        {
            get
            {
                // OrderConmmodityID is stored in COMMODITY_ID, which is separate from
                // CONCOMMODITYID, the commodity that the condition watches.
                return COMMODITY_ID;
            }
            set
            {
                COMMODITY_ID = value;
            }
        }

        /// <summary>
        /// 单子类型
        /// </summary>
        public Int16 ConditionType
        {
            get
            {
                // ConditionType is stored in CONTYPE; any Int16 is accepted without a range check.
                return CONTYPE;
            }
            set
            {
                CONTYPE = value;
            }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public Int16 BuySell
        {
            get
            {
                return BUY_SELL;
            }
            set
            {
                BUY_SELL = value;
            }
        }

        /// <summary>
        /// 条件运算符
        /// </summary>
        public Int16 ConditionOperator
        {
            get
            {
                // ConditionOperator is stored in CONOPERATOR; any Int16 is accepted as is.
                return CONOPERATOR;
            }
            set
            {
                CONOPERATOR = value;
            }
        }

        /// <summary>
        /// 条件价格
        /// </summary>
        public double ConditionPrice
        {
            get
            {
                // ConditionPrice is a double and is independent of OrderPrice; nothing ties the
                // two together.
                return CONPRICE;
            }
            set
            {
                CONPRICE = value;
            }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            get
            {
                return PRICE;
            }
            set
            {
                PRICE = value;
            }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQuantity
        {
            get
            {
                // The quantity is a long, and negative or zero values are accepted without checks.
                return QTY;
            }
            set
            {
                QTY = value;
            }
        }

        /// <summary>
        /// 剩余时间
        /// </summary>
        public string RemaindTime
        {
            get
            {
                // RemaindTime is stored in CONEXPIRE as a plain string, with no parsing or format
                // check.
                return CONEXPIRE;
            }
            set
            {
                CONEXPIRE = value;
            }
        }
        #endregion
    }
}

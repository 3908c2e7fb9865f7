/*
 * Carries the fields of one conditional order. Each public property reads and writes one private
 * field named after a short code in the class summary. No property validates or converts its
 * value. Unset fields keep the language defaults: 0 for numbers and null for strings.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteService.VO
{
    /// <summary>
    /// 条件单VO，单个条件单下单发送vo的参数，条件单参数如下：
    /// 委托编号  OI	String	
    /// 合约标识  CI	String	
    /// 买卖标识  BS  short	1买，2卖
    /// 委托价格  OP	double	0表示市价
    /// 委托数量  OQ	long	
    /// 止损价   SL	double	
    /// 止盈价   SP  double	
    /// 条件单到期类型(1.当日有效,2.长期有效)   ED	String   
    /// 随机码   TI	string
    /// </summary>
    public class OrderXConditionVO
    {
        // 合约名称。
        private string commodityName;

        /// <summary>
        /// CommodityName has no short code in the summary's parameter list, unlike the other
        /// properties.
        /// </summary>
        public string CommodityName
        {
            get { return commodityName; }
            set { commodityName = value; }
        }

        public short BuySell
        {
            set
            {
                this.BS = value;
            }
            get
            {
                return this.BS;
            }
        }

        /// <summary>
        /// CommodityID is backed by COI, while the summary lists the commodity code as CI.
        /// </summary>
        public string CommodityID
        {
            set
            {
                this.COI = value;
            }
            get
            {
                return this.COI;
            }
        }

        /// <summary>
        /// Per the summary, an OrderPrice of 0 means market price. The setter stores 0 like any
        /// other value.
        /// </summary>
        public double OrderPrice
        {
            set
            {
                this.OP = value;
            }
            get
            {
                return this.OP;
            }
        }

        public long OrderQuantity
        {
            set
            {
                this.OQ = value;
            }
            get
            {
                return this.OQ;
            }
        }

        public double StopLossPrice
        {
            set
            {
                this.SL = value;
            }
            get
            {
                return this.SL;
            }
        }

        public double StopProfitPrice
        {
            set
            {
                this.SP = value;
            }
            get
            {
                return this.SP;
            }
        }

        /// <summary>
        /// Per the summary, ValidityType is a string, "1" for valid today only and "2" for
        /// long-term. Any other string is accepted unchanged.
        /// </summary>
        public string ValidityType
        {
            set
            {
                this.ED = value;
            }
            get
            {
                return this.ED;
            }
        }

        /// <summary>
        /// TradeTargerID maps to OI, which the summary lists as the order number.
        /// </summary>
        public string TradeTargerID
        {
            set
            {
                this.OI = value;
            }
            get
            {
                return this.OI;
            }
        }

        /// <summary>
        /// RandomKey maps to TI, the random code in the summary.
        /// </summary>
        public string RandomKey
        {
            set
            {
                this.TI = value;
            }
            get
            {
                return this.TI;
            }
        }

        private short BS;
        private string COI;
        private double OP;
        private long OQ;
        private double SL;
        private double SP;
        private string ED;
        private string OI;
        private string TI;
    }
}

/*
 * Carries one commodity's quote values: prices, spreads, customer prices, posted quantities and a
 * time. Every value is kept as a string. Numeric properties parse the text on each read through
 * ConvertType and format the number with ToString on each write. ToString emits every stored
 * string between tags named after its field.
 */
using System;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// No constructor sets any field, so a new instance prints empty tags and each numeric getter
    /// is handed a null string.
    /// </summary>
    public class CommDataMemberCollectionVO
    {
        /// <summary>
        /// C and T are the only fields exposed as raw strings; the rest go through number
        /// conversion in their properties.
        /// </summary>
        private String C;
        private String H;
        private String L;
        private String LT;
        private String T;
        private String S;
        private String B;
        /// <summary>
        /// Unlike the short field names above, these fields appear in ToString under their full
        /// names.
        /// </summary>
        private String basePrice;
        private String memberBuyDianCha;
        private String memberSellDianCha;
        private String sMemberBuyDianCha;
        private String sMemberSellDianCha;
        private String customerBuyPrice;
        private String customerSellPrice;
        /// <summary>
        /// Posted quantities are integer counts, converted through StrToLong rather than
        /// StrToDouble.
        /// </summary>
        private String BQ;
        private String SQ;

        #region 内部字段成员
        /// <summary>
        /// Tag order is not field order: BQ and SQ come right after B, before basePrice. A field
        /// that was never set prints as an empty tag pair, because concatenating a null string
        /// yields empty text.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            sbTmp.Append("<C>" + this.C + "</C>");
            sbTmp.Append("<H>" + this.H + "</H>");
            sbTmp.Append("<L>" + this.L + "</L>");
            sbTmp.Append("<LT>" + this.LT + "</LT>");
            sbTmp.Append("<T>" + this.T + "</T>");
            sbTmp.Append("<S>" + this.S + "</S>");
            sbTmp.Append("<B>" + this.B + "</B>");
            sbTmp.Append("<BQ>" + this.BQ + "</BQ>");
            sbTmp.Append("<SQ>" + this.SQ + "</SQ>");
            sbTmp.Append("<basePrice>" + this.basePrice + "</basePrice>");
            sbTmp.Append("<memberBuyDianCha>" + this.memberBuyDianCha + "</memberBuyDianCha>");
            sbTmp.Append("<memberSellDianCha>" + this.memberSellDianCha + "</memberSellDianCha>");
            sbTmp.Append("<sMemberBuyDianCha>" + this.sMemberBuyDianCha + "</sMemberBuyDianCha>");
            sbTmp.Append("<sMemberSellDianCha>" + this.sMemberSellDianCha + "</sMemberSellDianCha>");
            sbTmp.Append("<customerBuyPrice>" + this.customerBuyPrice + "</customerBuyPrice>");
            sbTmp.Append("<customerSellPrice>" + this.customerSellPrice + "</customerSellPrice>");
            return sbTmp.ToString();
        }

        /// <功能> 品种代码 </功能>
        public String CommodityID
        {
            get
            {
                return C;
            }
            set
            {
                C = value;
            }
        }

        /// <功能> 最高价 </功能>
        public Double HighPrice
        {
            // Nothing is cached: every read parses H again.
            get
            {
                return ConvertType.StrToDouble(H);
            }
            // Double.ToString uses the current culture, so 12.5 is stored as "12.5" or, under a
            // culture with a comma decimal separator, "12,5". The getter depends on StrToDouble
            // reading that same text back.
            set
            {
                H = value.ToString();
            }
        }

        /// <功能> 最低价 </功能>
        public Double LowPrice
        {
            get
            {
                return ConvertType.StrToDouble(L);
            }
            set
            {
                L = value.ToString();
            }
        }

        /// <功能> 最新价 </功能>
        public Double CurPrice
        {
            get
            {
                return ConvertType.StrToDouble(LT);
            }
            set
            {
                LT = value.ToString();
            }
        }

        /// <功能> 买价 </功能>
        public Double BuyPrice
        {
            get
            {
                return ConvertType.StrToDouble(B);
            }
            set
            {
                B = value.ToString();
            }
        }

        /// <功能> 卖价 </功能>
        public Double SellPrice
        {
            get
            {
                return ConvertType.StrToDouble(S);
            }
            set
            {
                S = value.ToString();
            }
        }

        ///<功能> 时间 </功能>
        public String Time
        {
            // Time is stored and returned as given, with no format check.
            get
            {
                return T;
            }
            set
            {
                T = value;
            }
        }

        /// <功能> 基准价(线) </功能>
        public Double BasePrice
        {
            get
            {
                return ConvertType.StrToDouble(basePrice);
            }
            // Setting 3000 stores "3000", since a whole-valued double prints without a decimal
            // part.
            set
            {
                this.basePrice = value.ToString();
            }
        }

        /// <功能> 会员的买价点差(正的加，负的减) </功能>
        public Double MemberBuyPriceDotDiff
        {
            get
            {
                // The spread is returned as a signed number; nothing in this class combines it
                // with BasePrice or with the bid and ask.
                return ConvertType.StrToDouble(memberBuyDianCha);
            }
            set
            {
                this.memberBuyDianCha = value.ToString();
            }
        }

        /// <功能> 会员的卖价点差(正的加，负的减) </功能>
        public Double MemberSellPriceDotDiff
        {
            get
            {
                return ConvertType.StrToDouble(memberSellDianCha);
            }
            set
            {
                this.memberSellDianCha = value.ToString();
            }
        }

        /// <功能> 特殊会员的买价点差(正的加，负的减) </功能>
        public Double SMemberBuyPriceDotDiff
        {
            get
            {
                return ConvertType.StrToDouble(sMemberBuyDianCha);
            }
            set
            {
                this.sMemberBuyDianCha = value.ToString();
            }
        }

        /// <功能> 特殊会员的卖价点差(正的加，负的减) </功能>
        public Double SMemberSellPriceDotDiff
        {
            get
            {
                return ConvertType.StrToDouble(sMemberSellDianCha);
            }
            set
            {
                this.sMemberSellDianCha = value.ToString();
            }
        }

        /// <功能> 给客户看的买价，可能是保存的买价text或者界面看到的买价 </功能>
        public Double CustomerBuyPrice
        {
            get
            {
                // Stored independently of BuyPrice and the spreads; this class does not derive it
                // from them.
                return ConvertType.StrToDouble(customerBuyPrice);
            }
            set
            {
                this.customerBuyPrice = value.ToString();
            }
        }

        /// <功能> 给客户看的卖价 </功能>
        public Double CustomerSellPrice
        {
            get
            {
                return ConvertType.StrToDouble(customerSellPrice);
            }
            set
            {
                this.customerSellPrice = value.ToString();
            }
        }

        /// <功能> 买挂牌量 2010.4.29 </功能>
        public Int64 BuyGuaPaiQty
        {
            get
            {
                return ConvertType.StrToLong(BQ);
            }
            // Setting 1500 stores "1500"; the getter parses it back with StrToLong.
            set
            {
                BQ = value.ToString();
            }
        }

        /// <功能> 卖挂牌量 2010.4.29 </功能>
        public Int64 SellGuaPaiQty
        {
            get
            {
                return ConvertType.StrToLong(SQ);
            }
            // Same text round trip as BuyGuaPaiQty, for the sell side's posted quantity.
            set
            {
                this.SQ = value.ToString();
            }
        }

        #endregion
    }
}

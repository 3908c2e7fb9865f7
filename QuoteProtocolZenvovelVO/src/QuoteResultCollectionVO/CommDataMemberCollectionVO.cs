/*
 * Holds one row of market data for a commodity, together with price spreads at member,
 * especial-member and customer level. Every field is stored as a string. Typed properties parse
 * with ConvertType on read and store value.ToString() on write, while CommodityID and Time pass
 * strings through unchanged. ToString renders all fourteen fields as concatenated tags.
 */
using System;
using UtilCommon;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    //请求的行情数据VO
    public class CommDataMemberCollectionVO
    {
        private string C;//COMMODITY_ID  品种代码
        private string H;//HIGH_PRICE  最高价
        private string L;//LOW_PRICE  最低价
        private string LT;//CUR_PRICE  最新价
        private string T;//UPDATE_TIME   更新时间
        private string S;//SELL_PRICE  卖出价
        private string B;//BUY_PRICE  买入价
        /// <summary>
        /// BasePrice reads this with StrToDouble, and no arithmetic against LT happens in this
        /// class.
        /// </summary>
        private string basePrice;//BASE_PRICE  当前价格和基准价格的差值
        /// <summary>
        /// The four spread fields are stored as given. Nothing in this class adds them to B or S.
        /// </summary>
        private string memberBuyDianCha;//B_DOT_DIFF    会员买入价和市场买入价的差值
        private string memberSellDianCha;//S_DOT_DIFF  会员卖出价和市场卖出价的差值
        private string sMemberBuyDianCha;//SB_DOT_DIFF   特会买入价和市场买入价的差值
        private string sMemberSellDianCha;//SS_DOT_DIFF   特会卖出价和市场卖出价的差值
        /// <summary>
        /// Customer prices arrive as their own fields rather than being computed here from B, S and
        /// the spreads.
        /// </summary>
        private string customerBuyPrice;//CB_PRICE    客户买入价
        private string customerSellPrice;//CS_PRICE  客户卖出价


        override public String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // The first seven tags use the short codes, but the last seven use the field names,
            // such as basePrice and memberBuyDianCha. Null values print as empty tags.
            builder.Append("<C>" + C + "</C>");
            builder.Append("<H>" + H + "</H>");
            builder.Append("<L>" + L + "</L>");
            builder.Append("<LT>" + LT + "</LT>");
            builder.Append("<T>" + T + "</T>");
            builder.Append("<S>" + S + "</S>");
            builder.Append("<B>" + B + "</B>");
            builder.Append("<basePrice>" + basePrice + "</basePrice>");
            builder.Append("<memberBuyDianCha>" + memberBuyDianCha + "</memberBuyDianCha>");
            builder.Append("<memberSellDianCha>" + memberSellDianCha + "</memberSellDianCha>");
            builder.Append("<sMemberBuyDianCha>" + sMemberBuyDianCha + "</sMemberBuyDianCha>");
            builder.Append("<sMemberSellDianCha>" + sMemberSellDianCha + "</sMemberSellDianCha>");
            builder.Append("<customerBuyPrice>" + customerBuyPrice + "</customerBuyPrice>");
            builder.Append("<customerSellPrice>" + customerSellPrice + "</customerSellPrice>");
            return builder.ToString();
        }

        public string CommodityID
        {
            get { return C; }
            set { C = value; }
        }

        /// <summary>
        /// 最高价
        /// </summary>
        public double HighPrice
        {
            // HighPrice = 3.5 stores "3.5", and reading parses it back to 3.5. Every double
            // property in this class round-trips the same way.
            get { return ConvertType.StrToDouble(H); }
            set { H = value.ToString(); }
        }

        /// <summary>
        /// 最低价
        /// </summary>
        public double LowPrice
        {
            get { return ConvertType.StrToDouble(L); }
            set { L = value.ToString(); }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        public double CurPrice
        {
            get { return ConvertType.StrToDouble(LT); }
            set { LT = value.ToString(); }
        }

        /// <summary>
        /// 买入价
        /// </summary>
        public double BuyPrice
        {
            get { return ConvertType.StrToDouble(B); }
            set { B = value.ToString(); }
        }

        /// <summary>
        /// 卖出价
        /// </summary>
        public double SellPrice
        {
            get { return ConvertType.StrToDouble(S); }
            set { S = value.ToString(); }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string Time
        {
            // Passed through as text with no date parsing, so the format is whatever the value
            // arrived with.
            get { return T; }
            set { T = value; }
        }

        /// <summary>
        /// 基准价
        /// </summary>
        public double BasePrice
        {
            get { return ConvertType.StrToDouble(basePrice); }
            set { basePrice = value.ToString(); }
        }

        /// <summary>
        /// 会员买入价价差
        /// </summary>
        public double MemberBuyPriceDotDiff
        {
            get { return ConvertType.StrToDouble(memberBuyDianCha); }
            set { memberBuyDianCha = value.ToString(); }
        }

        /// <summary>
        /// 会员卖出价价差
        /// </summary>
        public double MemberSellPriceDotDiff
        {
            get { return ConvertType.StrToDouble(memberSellDianCha); }
            set { memberSellDianCha = value.ToString(); }
        }

        /// <summary>
        /// 特会买入价价差
        /// </summary>
        public double SMemberBuyPriceDotDiff
        {
            get { return ConvertType.StrToDouble(sMemberBuyDianCha); }
            set { sMemberBuyDianCha = value.ToString(); }
        }

        /// <summary>
        /// 特会卖出价价差
        /// </summary>
        public double SMemberSellPriceDotDiff
        {
            get { return ConvertType.StrToDouble(sMemberSellDianCha); }
            set { sMemberSellDianCha = value.ToString(); }
        }

        /// <summary>
        /// 客户买入价
        /// </summary>
        public double CustomerBuyPrice
        {
            get { return ConvertType.StrToDouble(customerBuyPrice); }
            set { customerBuyPrice = value.ToString(); }
        }

        /// <summary>
        /// 客户卖出价
        /// </summary>
        public double CustomerSellPrice
        {
            get { return ConvertType.StrToDouble(customerSellPrice); }
            set { customerSellPrice = value.ToString(); }
        }

    }
}

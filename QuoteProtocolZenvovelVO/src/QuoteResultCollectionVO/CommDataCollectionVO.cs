#region
using System.Text;
using UtilCommon;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    /// <summary>
    /// 行情集合
    /// C:商品代码,varchar(30),不可空
    /// H最高价,Number (18,4),不可空
    /// L:最低价,Number (18,4),不可空
    /// LT:最新价,Number (18,4),不可空
    /// T:时间,datetime,
    /// S:卖出价 Number (18,4),不可空
    /// B:买入价 Number (18,4),不可空
    /// </summary>
    public class CommDataCollectionVO
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        private string C;
        /// <summary>
        /// 最高价
        /// </summary>
        private string H;
        /// <summary>
        /// 最低价
        /// </summary>
        private string L;
        /// <summary>
        /// 最新价
        /// </summary>
        private string LT;
        /// <summary>
        /// 时间
        /// </summary>
        private string T;
        /// <summary>
        /// 卖出价
        /// </summary>
        private string S;
        /// <summary>
        /// 买入价
        /// </summary>
        private string B;
        /// <summary>
        /// 一个行情对象输出
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Tags follow the field declaration order, which puts S before B; the property order
            // differs.
            StringBuilder stb = new StringBuilder();
            stb.Append("<C>" + C + "</C>");
            stb.Append("<H>" + H + "</H>");
            stb.Append("<L>" + L + "</L>");
            stb.Append("<LT>" + LT + "</LT>");
            stb.Append("<T>" + T + "</T>");
            stb.Append("<S>" + S + "</S>");
            stb.Append("<B>" + B + "</B>");
            return stb.ToString();
        }
        /// <summary>
        /// 商品ID
        /// </summary>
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
            get { return ConvertType.StrToDouble(H); }
            // double.ToString() formats with the current thread culture, so 12.5 is stored as
            // "12.5" or "12,5" depending on that culture. On .NET Framework it keeps at most 15
            // significant digits.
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
        /// 点价时间
        /// </summary>
        public string Time
        {
            // Time is passed through as text, with no date parsing in either direction.
            get { return T; }
            set { T = value; }
        }
    }
}

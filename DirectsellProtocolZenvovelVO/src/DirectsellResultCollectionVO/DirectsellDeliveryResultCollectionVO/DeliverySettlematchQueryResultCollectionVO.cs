/*
 * Describes one buyer-seller match in the delivery match query. Seventeen string fields, null
 * until filled, back read-only properties that either pass the text through or parse it with
 * ConvertType. The three status properties can also be set, which stores the number as text.
 * ToString writes every field back as tagged text in field order.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收查询交收匹配
    /// </summary>
    public class DeliverySettlematchQueryResultCollectionVO
    {
        /// <summary>
        /// 匹配ID
        /// </summary>
        private string MH_ID;

        /// <summary>
        /// 商品编码
        /// </summary>
        private string CM_ID;

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CM_NAME;

        /// <summary>
        /// 买方会员代码
        /// </summary>
        private string BL_B;

        /// <summary>
        /// 卖方会员代码
        /// </summary>
        private string BL_S;

        /// <summary>
        /// 买方交收申请ID
        /// </summary>
        private string APP_ID_B;

        /// <summary>
        /// 卖方交收申请ID
        /// </summary>
        private string APP_ID_S;

        /// <summary>
        /// 卖方递延仓单号
        /// </summary>
        private string BID_G;

        /// <summary>
        /// 卖方正常仓单号
        /// </summary>
        private string BID_N;

        /// <summary>
        /// 交收数量
        /// </summary>
        private string QTY;

        /// <summary>
        /// 卖方交收数量
        /// </summary>
        private string QTY_G;

        /// <summary>
        /// 卖方结算价
        /// </summary>
        private string S_PR;

        /// <summary>
        /// 匹配状态
        /// </summary>
        private string STATUS;

        /// <summary>
        /// 匹配状态(买)
        /// </summary>
        private string STATUS_B;

        /// <summary>
        /// 匹配状态(卖)
        /// </summary>
        private string STATUS_S;

        /// <summary>
        /// 创建时间
        /// </summary>
        private string TIME_C;

        /// <summary>
        /// 修改时间
        /// </summary>
        private string TIME_M;

        /// <summary>
        /// 匹配ID
        /// </summary>
        public string MatchID
        {
            get { return MH_ID; }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string CommodityID
        {
            get { return CM_ID; }
        }

        /// <summary>
        /// 商品名称(可以为空)
        /// </summary>
        public string CommodityName
        {
            get { return CM_NAME; }
        }

        /// <summary>
        /// 买方会员代码
        /// </summary>
        public string Buyer
        {
            // Buyer and Seller return the member codes unchanged as text and are not parsed.
            get { return BL_B; }
        }

        /// <summary>
        /// 卖方会员代码
        /// </summary>
        public string Seller
        {
            get { return BL_S; }
        }

        /// <summary>
        /// 买方交收申请ID
        /// </summary>
        public string ApplyIdBuy
        {
            // ApplyIdBuy and ApplyIdSell pass the raw text through, so leading zeros or non-digit
            // characters are kept.
            get { return APP_ID_B; }
        }

        /// <summary>
        /// 卖方交收申请ID
        /// </summary>
        public string ApplyIdSell
        {
            get { return APP_ID_S; }
        }

        /// <summary>
        /// 卖方递延仓单号
        /// </summary>
        public string DidingGodown
        {
            get { return BID_G; }
        }

        /// <summary>
        /// 卖方正常仓单号
        /// </summary>
        public string NormalGodown
        {
            get { return BID_N; }
        }

        /// <summary>
        /// 交收数量
        /// </summary>
        public long Quantity
        {
            // QTY and QTY_G are parsed independently. Nothing here relates the total delivery
            // quantity to the seller's quantity.
            get { return ConvertType.StrToLong(QTY); }
        }

        /// <summary>
        /// 卖方交收数量
        /// </summary>
        public long DidingQuantity
        {
            // DidingQuantity reads QTY_G, the seller's delivery quantity field.
            get { return ConvertType.StrToLong(QTY_G); }
        }

        /// <summary>
        /// 卖方结算价
        /// </summary>
        public double ExchangeRate
        {
            // ExchangeRate parses S_PR into a double, e.g. "3500.5" gives 3500.5.
            get { return ConvertType.StrToDouble(S_PR); }
        }

        /// <summary>
        /// 匹配状态
        /// </summary>
        public short MatchStatus
        {
            get { return ConvertType.StrToShort(STATUS); }
            // Writes store the decimal text of the short, e.g. 2 becomes "2", so the next get and
            // ToString both see the new value.
            set { STATUS = value.ToString(); }
        }

        /// <summary>
        /// 匹配状态(买)
        /// </summary>
        public short MatchStatusBuy
        {
            get { return ConvertType.StrToShort(STATUS_B); }
            // This is the buyer-side status. It is set and read the same way as MatchStatus, but
            // it is stored in STATUS_B.
            set { STATUS_B = value.ToString(); }
        }

        /// <summary>
        /// 匹配状态(卖)
        /// </summary>
        public short MatchStatusSell
        {
            get { return ConvertType.StrToShort(STATUS_S); }
            // This is the seller-side status, stored in STATUS_S with the same text round trip.
            set { STATUS_S = value.ToString(); }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            // The creation and modification times are returned as the raw strings held in their
            // fields.
            get { return TIME_C; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime
        {
            get { return TIME_M; }
        }

        /// <summary>
        /// 自定义字符串返回类
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null fields turn into empty pairs such as <BID_G></BID_G>, because concatenating
            // null gives an empty string. Other values go in exactly as stored.
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("<MH_ID>" + MH_ID + "</MH_ID>");
            stringBuilder.Append("<CM_ID>" + CM_ID + "</CM_ID>");
            stringBuilder.Append("<CM_NAME>" + CM_NAME + "</CM_NAME>");
            stringBuilder.Append("<BL_B>" + BL_B + "</BL_B>");
            stringBuilder.Append("<BL_S>" + BL_S + "</BL_S>");
            stringBuilder.Append("<APP_ID_B>" + APP_ID_B + "</APP_ID_B>");
            stringBuilder.Append("<APP_ID_S>" + APP_ID_S + "</APP_ID_S>");
            stringBuilder.Append("<BID_G>" + BID_G + "</BID_G>");
            stringBuilder.Append("<BID_N>" + BID_N + "</BID_N>");
            stringBuilder.Append("<QTY>" + QTY + "</QTY>");
            stringBuilder.Append("<QTY_G>" + QTY_G + "</QTY_G>");
            stringBuilder.Append("<S_PR>" + S_PR + "</S_PR>");
            // The three status tags follow S_PR in the order STATUS, STATUS_B, STATUS_S, and they
            // reflect any values set through the properties.
            stringBuilder.Append("<STATUS>" + STATUS + "</STATUS>");
            stringBuilder.Append("<STATUS_B>" + STATUS_B + "</STATUS_B>");
            stringBuilder.Append("<STATUS_S>" + STATUS_S + "</STATUS_S>");
            stringBuilder.Append("<TIME_C>" + TIME_C + "</TIME_C>");
            stringBuilder.Append("<TIME_M>" + TIME_M + "</TIME_M>");

            return stringBuilder.ToString();
        }
    }
}

/*
 * Holds one position detail row as raw strings. The getters convert numbers, prices and quantities
 * on every read, while the commodity code, RD and HT come back as stored text. ToString writes the
 * twelve fields as tagged elements in declaration order.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    /// <summary>
    /// 持仓查询结果
    /// </summary>
    public class HoldDetailResultCollectionVO
    {
        #region 私有字段

        /// <summary>
        /// 持仓单号
        /// </summary>
        private string HN = string.Empty;

        /// <summary>
        /// 成交单号
        /// </summary>
        private string TN = string.Empty;

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 买卖
        /// </summary>
        private string BS = string.Empty;

        /// <summary>
        /// 价格
        /// </summary>
        private string P = string.Empty;


        /// <summary>
        /// OQ, HQ and GQ are quantities exposed as long, while HF and HM are amounts exposed as
        /// double.
        /// </summary>
        private string OQ = string.Empty;

        private string HQ = string.Empty;

        private string GQ = string.Empty;

        private string HF = string.Empty;

        private string HM = string.Empty;

        /// <summary>
        /// RD and HT are never converted, so TransResidueQty returns RD as text even though its
        /// name describes a quantity.
        /// </summary>
        private string RD = string.Empty;

        private string HT = string.Empty;

        #endregion

        #region 公开属性

        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldNo
        {
            // Position and trade numbers are parsed to long on each read, so ToString shows the
            // original text while these getters show the numeric value.
            get { return UtilCommon.ConvertType.StrToLong(HN); }
        }

        /// <summary>
        /// 成交单号
        /// </summary>
        public long OrderTradeNO
        {
            get { return UtilCommon.ConvertType.StrToLong(TN); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 买卖
        /// </summary>
        public short BuySell
        {
            // The side comes back as a short code, and this class does not define which values
            // mean buy or sell.
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return UtilCommon.ConvertType.StrToDouble(P); }
        }

        public long OrderQty
        {
            get { return UtilCommon.ConvertType.StrToLong(OQ); }
        }

        public long HoldQty
        {
            // Unlike the other numeric getters in this class, HoldQty passes 0 as a second
            // argument to StrToLong.
            get { return UtilCommon.ConvertType.StrToLong(HQ, 0); }
        }

        public long GQty
        {
            get { return UtilCommon.ConvertType.StrToLong(GQ); }
        }

        public double HoldAmount
        {
            get { return UtilCommon.ConvertType.StrToDouble(HF); }
        }

        public double Margin
        {
            get { return UtilCommon.ConvertType.StrToDouble(HM); }
        }

        public string TransResidueQty
        {
            get { return RD; }
        }

        public string OrderLTime
        {
            get { return HT; }
        }

        #endregion

        #region 公开方法

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            build.Append("<HN>" + HN + "</HN>");
            build.Append("<TN>" + TN + "</TN>");
            build.Append("<COI>" + COI + "</COI>");
            build.Append("<BS>" + BS + "</BS>");
            build.Append("<P>" + P + "</P>");
            build.Append("<OQ>" + OQ + "</OQ>");
            build.Append("<HQ>" + HQ + "</HQ>");
            // GQ is emitted under the DQ tag rather than GQ, so anything reading this text must
            // look for DQ to find the GQty value.
            build.Append("<DQ>" + GQ + "</DQ>");
            build.Append("<HF>" + HF + "</HF>");
            build.Append("<HM>" + HM + "</HM>");
            build.Append("<RD>" + RD + "</RD>");
            build.Append("<HT>" + HT + "</HT>");

            return build.ToString();
        }

        #endregion
    }
}

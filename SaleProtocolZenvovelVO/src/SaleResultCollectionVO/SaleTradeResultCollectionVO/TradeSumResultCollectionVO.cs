/*
 * Holds one per-commodity trade summary row as raw strings: buy and sell quantities, fees and
 * averages, plus three other fee values. InsuranceFee, StorageFee and TrusteeFee return their
 * stored text unchanged. The buy and sell properties parse their text through ConvertType on every
 * read. ToString emits all ten fields as a flat sequence of XML-style elements.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class TradeSumResultCollectionVO
    {
        #region FIELD

        /// <summary>
        /// Every field starts as an empty string. An unset value therefore reaches ToString as an
        /// empty element and reaches the numeric getters as empty text.
        /// </summary>
        private string COI = string.Empty;
        private string BQ = string.Empty;
        private string BF = string.Empty;
        private string BUA = string.Empty;
        private string SQ = string.Empty;
        private string SF = string.Empty;
        private string SEA = string.Empty;
        private string WF = string.Empty;
        private string IF = string.Empty;
        private string TF = string.Empty;

        #endregion

        /// <summary>
        /// 保险费
        /// </summary>
        public string InsuranceFee
        {
            get { return IF; }
        }

        /// <summary>
        /// 仓储费
        /// </summary>
        public string StorageFee
        {
            get { return WF; }
        }

        /// <summary>
        /// 信托费，交易费用
        /// </summary>
        public string TrusteeFee
        {
            get { return TF; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// The value is parsed on every read rather than cached, so repeated reads run
        /// ConvertType.StrToLong again on the same text.
        /// </summary>
        public long BuyQty
        {
            get { return ConvertType.StrToLong(BQ); }
        }

        public double BuyFee
        {
            get { return ConvertType.StrToDouble(BF); }
        }

        public double BuyAverage
        {
            get { return ConvertType.StrToDouble(BUA); }
        }

        public long SellQty
        {
            get { return ConvertType.StrToLong(SQ); }
        }

        public double SellFee
        {
            get { return ConvertType.StrToDouble(SF); }
        }

        public double SellAverage
        {
            get { return ConvertType.StrToDouble(SEA); }
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            // BQ is written before COI and SEA comes last, so the element order here does not
            // follow the field declarations.
            Message.Append("<BQ>" + BQ + "</BQ>");
            Message.Append("<COI>" + COI + "</COI>");
            Message.Append("<BF>" + BF + "</BF>");
            Message.Append("<BUA>" + BUA + "</BUA>");
            Message.Append("<SQ>" + SQ + "</SQ>");
            Message.Append("<SF>" + SF + "</SF>");
            Message.Append("<WF>" + WF + "</WF>");
            Message.Append("<IF>" + IF + "</IF>");
            Message.Append("<TF>" + TF + "</TF>");
            Message.Append("<SEA>" + SEA + "</SEA>");
            return Message.ToString();
        }

        #endregion
    }
}

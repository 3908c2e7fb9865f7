/*
 * Holds one consignment plan record as ten private text fields read through properties. The ID,
 * fee rate, price, purchase rate and overdue rate properties parse their text through ConvertType
 * on each read; the rest return the text as stored. ToString writes all ten fields as tag pairs.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class SaleTrustplanQueryResultCollectionVO 
    {
        /// <summary>
        /// The fields default to empty strings, and no member of the class assigns them afterwards.
        /// </summary>
        private string TPI = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty; 
        private string SD = string.Empty;
        private string ED = string.Empty;
        private string FR = string.Empty;
        private string TP = string.Empty;
        private string TPR = string.Empty;
        private string OFR = string.Empty;
        private string OFD = string.Empty;

        public long TrustPlanID
        {
            get { return ConvertType.StrToLong(TPI); }
        }

        public string CommodityID
        {
            get { return COI; }
        }

        public string CommodityName
        {
            get { return CON; }
        }

        public string TrustStartDate
        {
            get { return SD; }
        }

        public string TrustEndDate
        {
            get { return ED; }
        }

        /// <summary>
        /// The three rates are plain doubles that the class never applies to TrustPrice, so any fee
        /// derived from them has to be computed by the caller.
        /// </summary>
        public double TrustFeeRate
        {
            get { return ConvertType.StrToDouble(FR); }
        }

        public double TrustPrice
        {
            get { return ConvertType.StrToDouble(TP); }
        }

        public double PurchaseRate
        {
            get { return ConvertType.StrToDouble(TPR); }
        }

        public double OverdueFeeRate
        {
            get { return ConvertType.StrToDouble(OFR); }
        }

        public string OverdueFeeDate
        {
            get { return OFD; }
        }

        /// <summary>
        /// Writes FR before SD and ED, and OFD before OFR, so the tag order differs from the
        /// declaration order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<TPI>" + TPI + "</TPI>");
            sb.Append("<FR>" + FR + "</FR>");
            sb.Append("<SD>" + SD + "</SD>");
            sb.Append("<ED>" + ED + "</ED>");
            sb.Append("<TP>" + TP + "</TP>");
            sb.Append("<TPR>" + TPR + "</TPR>");
            sb.Append("<OFD>" + OFD + "</OFD>");
            sb.Append("<OFR>" + OFR + "</OFR>");
            return sb.ToString();
        }
    }
}

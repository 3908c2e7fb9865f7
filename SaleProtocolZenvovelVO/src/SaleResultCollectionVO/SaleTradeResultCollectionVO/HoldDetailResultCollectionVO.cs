/*
 * Holds one position detail row as raw strings. Its read-only properties parse the number, price,
 * quantities and funds through ConvertType on each read, and return the commodity ID, time and SI
 * unchanged. ToString writes all nine fields in declaration order as tagged text, with each tag
 * named after its field.
 */
using System.Text;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class HoldDetailResultCollectionVO
    {
        #region holdResult

        /// <summary>
        /// All fields default to empty strings, and nothing in this class assigns them afterwards.
        /// </summary>
        private string HN = string.Empty;
        private string COI = string.Empty;
        private string P = string.Empty;
        private string OQ = string.Empty;
        private string HQ = string.Empty;
        private string DQ = string.Empty;
        private string HF = string.Empty;
        private string HT = string.Empty;
        private string SI = string.Empty;

        #endregion holdResult

        #region
        public long HoldNo
        {
            get
            {
                return ConvertType.StrToLong(HN);
            }
        }

        public string CommodityID
        {
            get
            {
                return COI;
            }
        }

        /// <summary>
        /// Price is read from the field P and parsed as double on each call.
        /// </summary>
        public double Price
        {
            get
            {
                return ConvertType.StrToDouble(P);
            }
        }

        /// <summary>
        /// OpenQty, HoldQty and DlvrQty come from separate fields (OQ, HQ, DQ) that are parsed
        /// independently, and no relation between them is enforced here.
        /// </summary>
        public long OpenQty
        {
            get
            {
                return ConvertType.StrToLong(OQ);
            }
        }

        public long HoldQty
        {
            get
            {
                return ConvertType.StrToLong(HQ);
            }
        }

        public long DlvrQty
        {
            get
            {
                return ConvertType.StrToLong(DQ);
            }
        }

        public double HoldFunds
        {
            get
            {
                return ConvertType.StrToDouble(HF);

            }
        }

        /// <summary>
        /// HoldTime returns the raw string, with no date parsing.
        /// </summary>
        public string HoldTime
        {
            get
            {
                return HT;

            }
        }

        public string SupplyID
        {
            get
            {
                return SI;
            }
        }
        #endregion holdResult

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("<HN>" + HN + "</HN>");
            result.Append("<COI>" + COI + "</COI>");
            result.Append("<P>" + P + "</P>");
            result.Append("<OQ>" + OQ + "</OQ>");
            result.Append("<HQ>" + HQ + "</HQ>");
            result.Append("<DQ>" + DQ + "</DQ>");
            result.Append("<HF>" + HF + "</HF>");
            result.Append("<HT>" + HT + "</HT>");
            result.Append("<SI>" + SI + "</SI>");
            return result.ToString();
        }
    }
}

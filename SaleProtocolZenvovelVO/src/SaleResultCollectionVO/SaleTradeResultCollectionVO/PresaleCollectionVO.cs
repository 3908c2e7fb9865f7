/*
 * Holds a commodity ID, a name and a flag as text; only the flag is parsed, by Convert.ToInt16,
 * when IsPreSale is read.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class PresaleCollectionVO
    {
        private string COI;
        private string CON;
        private string ST;

        public string CommodityID
        {
            get { return this.COI; }
        }

        public string CommodityName
        {
            get { return this.CON; }
        }

        public short IsPreSale
        {
            // Convert.ToInt16 returns 0 for a null ST, which is the field's initial value here. It
            // throws FormatException for empty or non-numeric text and OverflowException for
            // values outside the short range.
            get { return Convert.ToInt16(ST); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<I>" + COI + "</I>");
            sb.Append("<SYI>" + CON + "</SYI>");
            sb.Append("<ST>" + ST + "</ST>");
            return sb.ToString();
        }
    }
}

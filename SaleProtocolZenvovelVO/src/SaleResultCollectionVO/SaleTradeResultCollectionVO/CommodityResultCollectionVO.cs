/*
 * Holds one commodity's trading parameters as raw strings and exposes them as typed read-only
 * properties, parsing numbers through ConvertType on each read. Only the delivery quantity and the
 * labelled flag can be written. Their setters store the value's string form, and the matching
 * getter parses it back. ToString writes every field as tagged text, in declaration order.
 */
using System.Text;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class CommodityResultCollectionVO
    {
        #region commodityResult

        /// <summary>
        /// All fields default to empty strings, and no member of this class writes any of them
        /// except CQ and IL.
        /// </summary>
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string LTD = string.Empty;
        private string CS = string.Empty;
        private string CTS = string.Empty;

        private string MPM = string.Empty;
        private string MQM = string.Empty;
        private string SPU = string.Empty;
        private string SPD = string.Empty;
        private string PRC = string.Empty;
        private string OMOQ = string.Empty;
        private string UT = string.Empty;

        //交割信息
        private string CQ = string.Empty;
        //注资标识
        private string IL = string.Empty;
        #endregion commodityResult

        #region
        public string CommodityID
        {
            get
            {
                return COI;
            }
        }

        public string CommodityName
        {
            get
            {
                return CON;
            }
        }

        public string LastTradeDay
        {
            get
            {
                return LTD;
            }
        }

        /// <summary>
        /// CS is parsed as a short status code on each call, not cached.
        /// </summary>
        public short CommodityStatus
        {
            get
            {
                return ConvertType.StrToShort(CS);
            }
        }

        public string TradeUnit
        {
            get
            {
                return CTS;
            }
        }

        /// <summary>
        /// MinPriceMove and both spread limits are parsed as double, while MinQuantityMove and
        /// OneMaxHoldQty are parsed as long.
        /// </summary>
        public double MinPriceMove
        {
            get
            {
                return ConvertType.StrToDouble(MPM);
            }
        }

        public long MinQuantityMove
        {
            get
            {
                return ConvertType.StrToLong(MQM);
            }
        }

        public double SpreadUpLmt
        {
            get
            {
                return ConvertType.StrToDouble(SPU);
            }
        }

        public double SpreadDownLmt
        {
            get
            {
                return ConvertType.StrToDouble(SPD);
            }
        }

        public double PreClear
        {
            get
            {
                return ConvertType.StrToDouble(PRC);
            }
        }

        public long OneMaxHoldQty
        {
            get
            {
                return ConvertType.StrToLong(OMOQ);
            }
        }

        public string UpdateTime
        {
            get
            {
                return UT;
            }
        }

        //交割信息
        public long ConversionQty
        {
            get
            {
                return ConvertType.StrToLong(CQ);
            }
            // Stores the long as its decimal string, so 500 becomes "500", which the getter turns
            // back into 500.
            set { CQ = value.ToString(); }
        }

        //注资标识
        //0：未注资 1：已注资。
        public short IsLabelled
        {
            get
            {
                return ConvertType.StrToShort(IL);
            }
            // Works the same round trip as ConversionQty: setting 1 stores "1" in IL, and
            // IsLabelled then reads back 1.
            set { IL = value.ToString(); }
        }
        #endregion commodityResult

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            // Tags match field names except COI, written as I, and CON, written as SYI, which are
            // the same two tags the quote row uses.
            result.Append("<I>" + COI + "</I>");
            result.Append("<SYI>" + CON + "</SYI>");
            result.Append("<LTD>" + LTD + "</LTD>");
            result.Append("<CS>" + CS + "</CS>");
            result.Append("<CTS>" + CTS + "</CTS>");
            result.Append("<MPM>" + MPM + "</MPM>");
            result.Append("<MQM>" + MQM + "</MQM>");
            result.Append("<SPU>" + SPU + "</SPU>");
            result.Append("<SPD>" + SPD + "</SPD>");
            result.Append("<PRC>" + PRC + "</PRC>");
            result.Append("<OMOQ>" + OMOQ + "</OMOQ>");
            result.Append("<UT>" + UT + "</UT>");
            //交割信息
            result.Append("<CQ>" + CQ + "</CQ>");
            //注资标识
            result.Append("<IL>" + IL + "</IL>");
            return result.ToString();
        }
    }
}

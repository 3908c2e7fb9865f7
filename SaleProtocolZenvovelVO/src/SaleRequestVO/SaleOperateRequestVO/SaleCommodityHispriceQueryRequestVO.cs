/*
 * Holds the four values of a price-history query for one commodity as strings and turns them into
 * request text. ToString writes a header built from protocolName, which SetProtocolName sets to
 * the commodity_hisprice_query enum name, and then one element per field in COI, SD, BF, CNT
 * order. GetResponseVO pairs the request with a new SaleCommodityHispriceQueryResponseVO.
 * IsSafeCommunicateUrl answers true whatever the fields hold.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓÃµÄµ¥ÉÌÆ·¼Û¸ñÇéÐ賯ÊÆ²éѯÇëÇóVO
    /// </summary>
    public class SaleCommodityHispriceQueryRequestVO : RequestVO
    {
        /// <summary>
        /// ÉÌÆ·±àºÅ
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// ¿ªÊ¼Ê±¼ä
        /// </summary>
        public string StartTime
        {
            get { return SD; }
            set { SD = value; }
        }

        /// <summary>
        /// ²éѯ·½Ïò
        /// </summary>
        public Int16 Direction
        {
            // Direction is stored as text in BF. The setter writes value.ToString(), so Direction
            // = 1 stores "1". Each read parses BF again through ConvertType.StrToShort, and before
            // any set that helper receives string.Empty.
            get { return ConvertType.StrToShort(BF); }
            set { BF = value.ToString(); }
        }

        /// <summary>
        /// ²éѯ¼Ç¼Êý
        /// </summary>
        public Int64 RecordCount
        {
            // RecordCount makes the same string round trip into CNT as Direction does, but through
            // ConvertType.StrToLong; setting 20 stores "20", which is later written as
            // <CNT>20</CNT>.
            get { return ConvertType.StrToLong(CNT); }
            set { CNT = value.ToString(); }
        }
        /// <summary>
        /// ÉÌÆ·±àºÅ
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// ¿ªÊ¼Ê±¼ä
        /// </summary>
        private string SD = string.Empty;

        /// <summary>
        /// ²éѯ·½Ïò
        /// </summary>
        private string BF = string.Empty;

        /// <summary>
        /// ²éѯ¼Ç¼Êý ÐÞ¸ÄΪ¶Ç×Ö·û´®ÐÎʽ
        /// </summary>
        private string CNT = string.Empty;

        /// <summary>
        /// »ñÈ¡¶ÔÓ¦µÄResponseVO
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new SaleCommodityHispriceQueryResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// ÔÚMainVO²ã×öÒ»Ð©·Ç·¨Îļì²é ͨ¹ý·µ»ØtrueÀ´ÊµÏÖ
        /// <returns>ÊÇ·ñºÏ·¨</returns>
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_hisprice_query.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // The output is the header line ending in CRLF, then all elements back to back with no
            // separators; unset fields stay string.Empty and appear as empty pairs such as
            // <SD></SD>.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<COI>" + COI + "</COI>");
            builder.Append("<SD>" + SD + "</SD>");
            builder.Append("<BF>" + BF + "</BF>");
            builder.Append("<CNT>" + CNT + "</CNT>");
            return builder.ToString();
        }
    }
}

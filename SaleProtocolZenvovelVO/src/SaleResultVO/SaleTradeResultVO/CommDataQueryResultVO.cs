/*
 * Result object for a query reply that adds a total record count, kept as text in TTLREC and read
 * as a long through TotalRecord. ToString places TTLREC first, before RETCODE and MESSAGE, unlike
 * the other result types here.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 行情查询返回结果
    /// </summary>
    public class CommDataQueryResultVO : ResultVO
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        private string TTLREC;
        
        /// <summary>
        /// 总记录数
        /// </summary>
        public long TotalRecord
        {
            get { return UtilCommon.ConvertType.StrToLong(TTLREC); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

           // TTLREC has no initializer, so while it is null this line writes an empty
           // <TTLREC></TTLREC> element.
           sb.Append("<TTLREC>" + TTLREC + "</TTLREC>");
           sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
           sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");

            return sb.ToString();
        }
    }
}

/*
 * Extends the common result with one text value, SN, which starts as an empty string and is
 * returned unchanged by the get-only SelectNumber. ToString appends SN after RETCODE and MESSAGE,
 * so an unset SN yields <SN></SN>.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleGetSelectnumResultVO : ResultVO
    {
        /// <summary>
        /// 再交易中心再次摇到币之后生成的推送编号
        /// </summary>
        private string SN = string.Empty;
        public string SelectNumber
        {
            get { return SN; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sb.Append("<SN>" + SN + "</SN>");
            return sb.ToString();
        }
    }
}

/*
 * Adds the delivery application number DAN to the return code and message inherited from ResultVO,
 * and prints all three in tag form.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    /// <summary>
    /// 交割申请信息
    /// </summary>
    public class DeliveryApplyResultVO : ResultVO
    {
        /// <summary>
        /// 申请编号
        /// </summary>
        private string DAN;
        /// <summary>
        /// 申请编号
        /// </summary>
        public long ApplyID
        {
            // DAN is parsed on each read, so "42" gives 42.
            get { return ConvertType.StrToLong(DAN); }
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // RETCODE and MESSAGE come from ResultVO and print as raw text.
            stringBuilder.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            stringBuilder.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            stringBuilder.Append("<DAN>" + this.DAN + "</DAN>");
            return stringBuilder.ToString();
        }
    }
}

/*
 * Result object for a revoke reply that defines no fields. ToString renders the inherited RETCODE
 * and MESSAGE values between matching XML-style tags, with RETCODE first.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleTrustapplyRevokeResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Message.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return Message.ToString();
        }
    }
}

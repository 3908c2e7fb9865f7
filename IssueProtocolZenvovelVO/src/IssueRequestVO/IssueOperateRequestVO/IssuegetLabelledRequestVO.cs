/*
 * Builds the request for generating the invoice from six strings: account, delivery apply number,
 * warehouse, start and end invoice numbers, and session id. Each starts as an empty string and is
 * set through its property. The overrides pair the request with an IssueGetLabelledResponseVO,
 * name it issueget_labelled and render the fields in a fixed tag order.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 发票生成请求对象
    /// </summary>
    public class IssuegetLabelledRequestVO : RequestVO
    {
        /// <summary>
        /// 交易账号
        /// </summary>
        private String U = string.Empty;
        /// <summary>
        /// 交收预约号
        /// </summary>
        private String DAI = string.Empty;
        /// <summary>
        /// 仓库号
        /// </summary>
        private String WI = string.Empty;
        /// <summary>
        /// 起始增值税发票号
        /// </summary>
        private String SN = string.Empty;
        /// <summary>
        /// 结束增值税发票号
        /// </summary>
        private String EN = string.Empty;
        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI = string.Empty;

        /// <summary>
        /// 交收预约号
        /// </summary>
        public String DeliveryApplyID
        {
          // DeliveryApplyID is declared before UserID, but ToString still writes U first, so the
          // order of the properties has no effect on the output.
          get { return DAI; }
          set { DAI = value; }
        }
        /// <summary>
        /// 交易账号
        /// </summary>
        public String UserID
        {
          get { return U; }
          set { U = value; }
        }

        /// <summary>
        /// 仓库号
        /// </summary>
        public String WarehouseID
        {
          get { return WI; }
          set { WI = value; }
        }

        /// <summary>
        /// 起始增值税发票号
        /// </summary>
        public String StartNO
        {
          get { return SN; }
          set { SN = value; }
        }
        /// <summary>
        /// 结束增值税发票号
        /// </summary>
        public String EndNO
        {
          get { return EN; }
          set { EN = value; }
        }
        /// <summary>
        /// 会话ID
        /// </summary>
        public String SessionID
        {
          get { return SI; }
          set { SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            // A new response object is returned on each call, ready to receive the reply to this
            // request.
            return new IssueGetLabelledResponseVO();
        }

        public override Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The enum member's text becomes protocolName and is used by ToString for the header.
            protocolName = EProtocolName.issueget_labelled.ToString();
        }

        /// <summary>
        /// 请求参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The header is protocolName between ten '#' on each side, followed by CRLF.
            sb.Append("##########" + protocolName + "##########\r\n");
            // Tags are written in the order U, DAI, WI, SN, EN, SI with no separators between
            // them. Unset fields give empty pairs, e.g. "<WI></WI>".
            sb.Append("<U>" + U + "</U>");
            sb.Append("<DAI>" + DAI + "</DAI>");
            sb.Append("<WI>" + WI + "</WI>");
            // StartNO and EndNO go out exactly as set; nothing here compares them or checks that
            // either one is numeric.
            sb.Append("<SN>" + SN + "</SN>");
            sb.Append("<EN>" + EN + "</EN>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
    }
}

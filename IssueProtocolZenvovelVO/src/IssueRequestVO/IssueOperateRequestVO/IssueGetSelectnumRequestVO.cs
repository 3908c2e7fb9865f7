/*
 * Request object for the issueget_selectnum protocol: it holds three string fields, names its
 * protocol, chooses IssueGetSelectnumResponseVO as the reply type and renders its fields as tagged
 * text under a header line.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueGetSelectnumRequestVO : RequestVO
    {
        /// <summary>
        /// 交易员代码
        /// </summary>
        private string U = string.Empty;
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 交割申请编号（非发生交割时不填）
        /// </summary>
        private string DAI = string.Empty;
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        private string SI = string.Empty;
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// Each call returns a new, empty IssueGetSelectnumResponseVO, which pairs this request
        /// with its reply type.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueGetSelectnumResponseVO();
        }

        /// <summary>
        /// Returns a constant true; no field value changes the answer.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // Enum ToString yields the member name, so protocolName becomes the text
            // issueget_selectnum, which ToString places between the hash marks.
            this.protocolName = EProtocolName.issueget_selectnum.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // With U "A1", DAI empty and SI "9", the body after the header is
            // <U>A1</U><DAI></DAI><SI>9</SI>, with no separators between tags.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<DAI>" + this.DAI + "</DAI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}

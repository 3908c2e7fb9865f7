/*
 * Describes a transfer fund application with user, commodity, transfer quantity and session, each
 * a string that starts empty. GetResponseVO pairs it with IssueTransferFundApplyResponseVO.
 * SetProtocolName stores issue_transfer_fund_apply in the inherited protocolName, and ToString
 * lists the four values as tags after a header line naming that protocol.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueTransferFundApplyRequestVO : RequestVO
    {
        #region FIELD

        private string U = string.Empty;
        private string COI = string.Empty;
        /// <summary>
        /// The transfer quantity is kept as text and not parsed, so "0" or "" passes through
        /// unchanged to the ToString output.
        /// </summary>
        private string TQ = string.Empty;
        private string SI = string.Empty;

        #endregion

        /// <summary>
        /// 消息UserID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 转让量
        /// </summary>
        public string TransferQty
        {
            get { return TQ; }
            set { TQ = value; }
        }


        /// <summary>
        /// 消息SessionID
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueTransferFundApplyResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_transfer_fund_apply.ToString();
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            // For U="u1", COI="c2", TQ="5", SI="s" the output is the header, CRLF, then
            // <U>u1</U><COI>c2</COI><TQ>5</TQ><SI>s</SI>.
            Message.Append("##########" + protocolName + "##########\r\n");
            Message.Append("<U>" + U + "</U>");
            Message.Append("<COI>" + COI + "</COI>");
            Message.Append("<TQ>" + TQ + "</TQ>");
            Message.Append("<SI>" + SI + "</SI>");
            return Message.ToString();
        }

        #endregion
    }
}

/*
 * Builds an order query for a user, an update time and a session. The fields have no initializers,
 * so any unset one is null; string concatenation in ToString turns null into nothing, giving an
 * empty tag such as <UT></UT>. SessionID is exposed as a long but kept as text: the setter stores
 * its decimal string, and the getter parses it back through ConvertType.StrToLong.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    public class OrderQueryRequestVO : RequestVO
    {
        #region FIELD

        private string U;
        private string UT;
        private string SI;

        #endregion

        public override ResponseVO GetResponseVO()
        {
            return new OrderQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 消息UserID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 消息UpdateTime
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
            set { UT = value; }
        }

        /// <summary>
        /// 消息SessionID
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            // Setting 42 stores "42" in SI, which ToString then emits as <SI>42</SI>.
            set { SI = value.ToString(); }
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("##########" + protocolName + "##########\r\n");
            Message.Append("<U>" + U + "</U>");
            Message.Append("<UT>" + UT + "</UT>");
            Message.Append("<SI>" + SI + "</SI>");
            return Message.ToString();
        }

        protected override void SetProtocolName()
        {
            // Stores my_order_query; GetResponseVO pairs this request with OrderQueryResponseVO.
            protocolName = EProtocolName.my_order_query.ToString();
        }

        #endregion
    }
}

/*
 * Describes an XML-protocol request for a trader's orders, registered as
 * EProtocolName.my_order_query and paired with OrderQueryResponseVO. It carries the user ID,
 * session ID and an update time. Only the session ID is converted, between long and its text form.
 * The user ID and time pass through as the strings given.
 */
using System;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    public class OrderQueryRequestVO : RequestVO
    {
        private string U;//USER_ID
        /// <summary>
        /// Held exactly as supplied, with no parsing or format check here, so the caller must give
        /// the format the UpdateTime summary documents.
        /// </summary>
        private string UT;//UPDATE_TIME
        private string SI;//SESSION_ID


        override public string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // The tags print as U, SI, UT, not in declaration order; a null field prints as an
            // empty tag.
            builder.Append("##########" + protocolName + "##########\r\n");
            builder.Append("<U>" + U + "</U>");
            builder.Append("<SI>" + SI + "</SI>");
            builder.Append("<UT>" + UT + "</UT>");
            return builder.ToString();
        }

        override public ResponseVO GetResponseVO()
        {
            return new OrderQueryResponseVO();
        }

        override public Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.my_order_query.ToString();
        }



        /// <summary>
        /// 用户Name
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            // The setter stores the decimal text and the getter reparses it, so 77 round-trips as
            // "77".
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// UTC 时间（格式：yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
            set { UT = value; }
        }
    }
}

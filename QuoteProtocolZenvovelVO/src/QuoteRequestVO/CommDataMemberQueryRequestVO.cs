/*
 * Builds a binary request for member-side data about one trader, session and commodity.
 * GetBinaryResponseVO pairs it with CommDataMemberQueryResponseVO, and GetProtocolID tags it with
 * 3. SendRequestVO streams the three values. All three are held as strings, and SessionID converts
 * to and from long at the property boundary.
 */
using UtilCommon;
using UtilCommon.IO;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    /// <summary>
    /// 请求会员端名称协议VO
    /// </summary>
    public class CommDataMemberQueryRequestVO : BinaryRequestVO
    {
        private string USER_ID;
        private string COMMODITY_ID;
        /// <summary>
        /// Kept as text. The SessionID setter stores value.ToString(), so SessionID = 9001 stores
        /// "9001".
        /// </summary>
        private string SESSION_ID;

        override public BinaryResponseVO GetBinaryResponseVO()
        {
            return new CommDataMemberQueryResponseVO();
        }

        /// <summary>
        /// Returns false, whereas every XML request in this document returns true.
        /// </summary>
        override public bool IsSafeCommunicateUrl()
        {
            return false;
        }

        override protected short GetProtocolID()
        {
            return 3;
        }

        /// <summary>
        /// Values go onto the stream as user, session, commodity, which is not the field
        /// declaration order. Anything reading them back in sequence depends on that order, so
        /// reordering these calls changes the payload.
        /// </summary>
        override protected void SendRequestVO(OutputStreamConvert outer)
        {
            outer.WriteJavaUTF(USER_ID);
            // SESSION_ID is parsed again here, so the session goes out as a long rather than text;
            // for example "9001" is written as the long 9001.
            outer.WriteJavaLong(ConvertType.StrToLong(SESSION_ID));
            outer.WriteJavaUTF(COMMODITY_ID);
        }


        /// <summary>
        /// 交易员编号
        /// </summary>
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        /// <summary>
        /// 品种编号
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 会员会话id
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }

        override public string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // A null field prints as an empty tag, because string concatenation treats null as
            // empty.
            builder.Append("##########" + EBinaryName.c_d_q_m.ToString() + "##########\r\n");
            builder.Append("<USER_ID>" + USER_ID + "</USER_ID>");
            builder.Append("<COMMODITY_ID>" + COMMODITY_ID + "</COMMODITY_ID>");
            builder.Append("<SESSION_ID>" + SESSION_ID + "</SESSION_ID>");
            return builder.ToString();
        }
    }
}

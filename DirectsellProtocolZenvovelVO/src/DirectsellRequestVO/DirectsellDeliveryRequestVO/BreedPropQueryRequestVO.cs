/*
 * Builds the breed_prop_query request from a user, a breed and a session, and GetResponseVO
 * returns a new BreedPropQueryResponseVO as its response object. Each value is held in a string
 * field, with SessionID converting to and from long at the property, and ToString prints the raw
 * fields as a trace.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class BreedPropQueryRequestVO : RequestVO
    {
        private string U;
        private string BI;
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new BreedPropQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.breed_prop_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        public string BreedID
        {
            get { return BI; }
            set { BI = value; }
        }
        /// <summary>
        /// SI holds the text form: setting 12345 stores "12345", and reading parses it back with
        /// StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// Fields are appended as tag-wrapped text with no separators between them; a null field
        /// concatenates as empty, giving &lt;BI&gt;&lt;/BI&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<BI>" + BI + "</BI>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}

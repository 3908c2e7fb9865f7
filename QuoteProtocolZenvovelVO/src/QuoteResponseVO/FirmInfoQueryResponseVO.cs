/*
 * Holds the single result of the firm information query, exposed read-only, under the firm_info
 * protocol name. ToString prints that name as a header, followed by the result or a null marker.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    public class FirmInfoQueryResponseVO : ResponseVO
    {
        private FirmInfoQueryResultVO RESULT = null;

        public FirmInfoQueryResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firm_info.ToString();
        }

        /// <summary>
        /// This reply has no list, so unlike the list-bearing replies no line break follows the
        /// result.
        /// </summary>
        public override String ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strVar.Append(RESULT.ToString());
            }
            else
            {
                strVar.Append("RESULT为null");
            }
            
            return strVar.ToString();
        }
    }
}

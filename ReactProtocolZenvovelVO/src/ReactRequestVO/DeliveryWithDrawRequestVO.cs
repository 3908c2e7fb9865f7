/*
 * Builds the delivery withdrawal request sent under delivery_withdraw and pairs it with a
 * DeliveryWithDrawResponseVO. It identifies a delivery list number together with the user and
 * session. The list number and session are kept as decimal text and converted to long by their
 * properties, and ToString renders the three fields in U, SI, DN order.
 */
using System;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class DeliveryWithDrawRequestVO : RequestVO
    {
        private string U;//USER_ID			是	String	交易员号		
        private string DN;//DELIVERY_NO		是	Int	交收清单号		
        private string SI;



        override public String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("##########" + protocolName + "##########\r\n");
            builder.Append("<U>" + U + "</U>");
            builder.Append("<SI>" + SI + "</SI>");
            builder.Append("<DN>" + DN + "</DN>");
            return builder.ToString();
        }

        override public ResponseVO GetResponseVO()
        {
            return new DeliveryWithDrawResponseVO();
        }

        override public Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_withdraw.ToString();
        }




        /// <summary>
        /// 交易员编号
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 交收清单号
        /// </summary>
        public long DeliveryNO
        {
            // DeliveryNO = 77 stores "77" in DN, which renders as <DN>77</DN>; the getter parses
            // the text back.
            get { return ConvertType.StrToLong(DN); }
            set { DN = value.ToString(); }
        }

        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
    }
}

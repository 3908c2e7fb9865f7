/*
 * Holds the user and session of a device-query request and pairs it with
 * UserdeviceQueryResponseVO. Both the request and the response set their protocol name from
 * EProtocolName.userdevice_query.
 */
using System;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO;
using UtilCommon;

using System.Xml.Serialization;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO
{
    /// <summary>
    /// 查询设备请求VO
    /// </summary>
    [Serializable]
    [XmlRootAttribute("REQUEST")]
    public class UserdeviceQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// Stored as decimal text in SI. Assigning 7 keeps "7", and the getter turns SI back into a
        /// long through ConvertType.StrToLong.
        /// </summary>
        public long SessionID
        {
            get
            {
                return ConvertType.StrToLong(SI);
            }
            set { SI = value.ToString(); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new UserdeviceQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
       
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.userdevice_query.ToString();
        }
    }
}

/*
 * Holds the fields of a device-delete request: the user, the device, the current logon device and
 * the session, each kept in a string field that its property reads and writes. GetResponseVO pairs
 * the request with UserdeviceDeleteResponseVO. SetProtocolName in both classes uses
 * EProtocolName.userdevice_delete, so a request and its response carry one protocol name.
 */
using System;
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO;
using UtilCommon;

using System.Xml.Serialization;
using UserInfoProtocol.Zenvovel.VO.UserInfoResultVO;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO
{
    /// <summary>
    /// 删除设备请求VO
    /// </summary>
    [Serializable]
    [XmlRootAttribute("REQUEST")]
    public class UserdeviceDeleteRequestVO : RequestVO
    {
        private string U;
        private string DI;
        private string ODI;
        private string SI;

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string DeviceID
        {
            get { return DI; }
            set { DI = value; }
        }

        public string CurLogonDevice
        {
            get
            {
                return ODI;
            }
            set { ODI = value; }
        }
        
        /// <summary>
        /// SessionID is held as text in SI. Setting 42 stores "42", and reading passes SI back
        /// through ConvertType.StrToLong to get a long.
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
            return new UserdeviceDeleteResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
       
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.userdevice_delete.ToString();
        }        

        /// <summary>
        /// Builds a log text: a header line with the protocol name, then the U, DI and SI fields,
        /// each wrapped in a tag of its own field name.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("##########" + protocolName + "##########\r\n");
            result.Append("<U>" + U + "</U>");
            result.Append("<DI>" + DI + "</DI>");
            result.Append("<SI>" + SI + "</SI>");
            return result.ToString();
        }
    }
}

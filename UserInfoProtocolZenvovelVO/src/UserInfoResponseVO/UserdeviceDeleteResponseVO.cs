/*
 * Response to a device delete. It holds one result, exposed read-only through Result, and sets the
 * same userdevice_delete protocol name as its request.
 */
using System;
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResultVO;

using System.Xml.Serialization;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO
{
    /// <summary>
    /// 删除设备响应VO
    /// </summary>
    [Serializable]
    [XmlRootAttribute("RESPONSE")]
    public class UserdeviceDeleteResponseVO : ResponseVO
    {
        private UserdeviceDeleteResultVO RESULT;

        public UserdeviceDeleteResultVO Result
        {
            get
            {
                return RESULT;
            }
        }        

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.userdevice_delete.ToString();
        }       

        /// <summary>
        /// Writes a header with the protocol name, then the result's own text. When no result is
        /// present it writes the marker RESULT为null instead, so a missing result still shows in the
        /// log.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                result.Append(RESULT.ToString());
            }
            else
            {
                result.Append("RESULT为null");
            }
            return result.ToString();
        }
    }
}

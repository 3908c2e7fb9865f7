/*
 * Result of a device delete. It adds only a ToString that writes the inherited RETCODE and MESSAGE
 * values inside tags of the same names, for use in the response's log text.
 */
using System.Text;
using System.Xml.Serialization;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResultVO
{
    /// <summary>
    /// 删除设备返回结果
    /// </summary>
    public class UserdeviceDeleteResultVO : ResultVO
    {
       
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            result.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return result.ToString();
        }
    }

}

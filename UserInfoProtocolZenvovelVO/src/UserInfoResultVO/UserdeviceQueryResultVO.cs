/*
 * Result of a device query. Like the delete result, it writes the inherited RETCODE and MESSAGE in
 * tags of the same names, and its XML root element is named RESULT.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResultVO
{
    /// <summary>
    /// 查询设备返回结果
    /// </summary>
    [Serializable]
    [XmlRootAttribute("RESULT")]
    public class UserdeviceQueryResultVO : ResultVO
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

/*
 * Response to a device query. It carries one result with the return code and message, plus a
 * wrapper around a list of device records, and both are read-only here. ToString walks both to
 * build a log text, and the protocol name matches the query request's userdevice_query.
 */
using System;
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResultVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResultListVO;

using System.Xml.Serialization;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO
{
    /// <summary>
    /// 查询设备响应VO
    /// </summary>
    [Serializable]
    [XmlRootAttribute("RESPONSE")]
    public class UserdeviceQueryResponseVO : ResponseVO
    {
        private UserdeviceQueryResultVO RESULT;
        /// <summary>
        /// Wraps the list of device entries. Either this wrapper or the list inside it may be null,
        /// and ToString checks each case separately.
        /// </summary>
        private UserdeviceQueryResultListVO RESULTLIST;

        public UserdeviceQueryResultVO Result
        {
            get
            {
                return RESULT;
            }
        }      

        public UserdeviceQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.userdevice_query.ToString();
        }      

        /// <summary>
        /// Writes the header, then the result text or its null marker, then a line break, then each
        /// device record on its own line. If the wrapper or its inner list is null, a single marker
        /// is written instead. An empty list writes nothing after the break.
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
            result.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.UserdeviceQueryInfoList!=null)
                {
                    for (int i = 0; i < RESULTLIST.UserdeviceQueryInfoList.Count; i++)
                    {
                        result.Append(RESULTLIST.UserdeviceQueryInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    result.Append("RESULTLIST.BroadcastInfoList为null");
                }
            }
            else
            {
                result.Append("RESULTLIST为null");
            }
            return result.ToString();
        }
    }
}

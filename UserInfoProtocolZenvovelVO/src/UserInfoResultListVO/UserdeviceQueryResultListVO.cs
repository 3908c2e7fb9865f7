/*
 * Wraps the device entries of a query reply in REC and offers them read-only as
 * UserdeviceQueryInfoList. The class never assigns REC itself, so the list is null unless it is
 * filled from outside.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResultCollectionVO;

namespace UserInfoProtocol.Zenvovel.VO.UserInfoResultListVO
{
    public class UserdeviceQueryResultListVO
    {
        private List<UserdeviceQueryCollectionVO> REC;
        public List<UserdeviceQueryCollectionVO> UserdeviceQueryInfoList
        {
            get { return REC; }
        }    
    }
}

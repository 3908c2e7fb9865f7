/*
 * Holds the member records of a query result in REC and exposes them through one read-write
 * property that stores and hands back the same list reference, with no copying.
 */
using System.Collections.Generic;
using CommunicateInterface;
using UtilCommon;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    public class CommDataMemberQueryResultListVO
    {
        //成员信息消息列表,结果表的REC字段
        private List<CommDataMemberCollectionVO> REC = null;
        public List<CommDataMemberCollectionVO> CommDataMemberList
        {
            set
            {
                this.REC = value;
            }
            get
            {
                return REC;
            }
        }
    }
}

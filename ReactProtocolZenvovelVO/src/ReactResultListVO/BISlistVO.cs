/*
 * Wraps the BI list of a result table behind a get-only property that returns the stored list
 * itself, not a copy, to every caller.
 */
using System.Collections.Generic;
using CommunicateInterface;
using UtilCommon;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    public class BISlistVO
    {
        //BIS列表,结果表的BI字段
        private List<BISInfoVO> BI = null;
        public List<BISInfoVO> BIInfoList
        {

            get
            {
                return BI;
            }
        }
    }
}

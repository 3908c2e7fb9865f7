/*
 * Wraps the order records of a query result in a get-only property; REC starts null until
 * something sets it.
 */
using System.Collections.Generic;
using CommunicateInterface;
using UtilCommon;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    public class OrderQueryResultListVO
    {
        //结果信息列表
        private List<OrderInfoCollectionVO> REC = null;

        public List<OrderInfoCollectionVO> OrderList
        {
            get { return REC; }
        }
    }
}

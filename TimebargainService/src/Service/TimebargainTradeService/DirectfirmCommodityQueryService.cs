/*
 * Fetches the commodity list for the current user from the TimebargainTrader communicator,
 * blocking or on a thread-pool thread that hands the list to a caller's WaitCallback. The query
 * takes no condition; QueryDirectfirmCommodityInfo builds the request from the user ID and session
 * ID held by CommonMemoryData. Errors are logged through TimebargainMemoryData, and a negative
 * server return code is also stored with SetRetMessage.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using SYSCommon;
using System.Threading;

namespace TimebargainService.Service.TimebargainTradeService
{
    public class DirectfirmCommodityQueryService
    {
        /// <summary>
        /// 主持交易商商品信息同步查询
        /// </summary>
        /// <returns></returns>
        public List<DirectfirmCommodityResultCollectionVO> QueryDirectfirmCommodityInfoBySync()
        {
            // There is nothing to validate here; an exception from the query is logged and turned
            // into null.
            try
            {
                List<DirectfirmCommodityResultCollectionVO> directfirmCommodityInfoVO = QueryDirectfirmCommodityInfo();
                return directfirmCommodityInfoVO;
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// 主持交易商商品信息异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryDirectfirmCommodityInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品信息异步查询出错，参数callback值为null");
                return;
            }
            // RequestCondition stays unset because the query needs no input; the state object only
            // carries the callback to the pool thread.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryDirectfirmCommodityState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// Runs on a pool thread; exceptions from the query or the callback are logged and
        /// swallowed, and if the query throws the callback is not called.
        /// </summary>
        private void QueryDirectfirmCommodityState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<DirectfirmCommodityResultCollectionVO> directfirmCommodityInfoVO = QueryDirectfirmCommodityInfo();
                // The callback gets null when no user is logged in, otherwise a list that may be
                // empty.
                waitCallStateVO.CallBack(directfirmCommodityInfoVO);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }


        private List<DirectfirmCommodityResultCollectionVO> QueryDirectfirmCommodityInfo()
        {
            UserInfoVO sessionVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            // Unlike the server-failure cases below, a missing user gives null rather than an
            // empty list, and no request is sent.
            if (sessionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品信息查询出错，用户信息为空");
                return null;
            }
            DirectfirmCommodityQueryRequestVO directfirmCommodityReqVO = new DirectfirmCommodityQueryRequestVO();            
            directfirmCommodityReqVO.UserID = sessionVO.UserID;
            directfirmCommodityReqVO.SessionID = sessionVO.UserLogoedInfo.SessionID;            
            // The cast throws if the communicator returns another response type; the public
            // callers catch it.
            DirectfirmCommodityQueryResponseVO directfirmCommodityResVO = (DirectfirmCommodityQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(directfirmCommodityReqVO);
            List<DirectfirmCommodityResultCollectionVO> directfirmCommodityList = new List<DirectfirmCommodityResultCollectionVO>();
            // A missing packet or result list, or a negative RetCode, leaves the empty list in
            // place; only a RetCode of zero or above returns the server's collection.
            if (directfirmCommodityResVO == null || directfirmCommodityResVO.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("主持交易商商品信息查询出错：返回包为空");
            }
            else if (directfirmCommodityResVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(directfirmCommodityResVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("主持交易商商品信息查询错误：{0}({1})",directfirmCommodityResVO.Result.RetMessage, directfirmCommodityResVO.Result.RetCode.ToString()));
            }          
            else
            {                
                directfirmCommodityList = directfirmCommodityResVO.ResultList.ResultCollection;                
            }
            return directfirmCommodityList;
        }
    }
}

/*
 * Queries the current user's secondary-issue subscription records over the IssuePurchase channel,
 * either synchronously or on a thread-pool thread. Both entry points call QueryReissueApplyInfo.
 * It builds the request from the logged-in user's ID and session, sends it, and returns the
 * response's result collection without caching it. Failures are logged and give null.
 */
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;


namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 二次发行申购查询服务
    /// 提供了二次发行申购查询的同步及异步方法
    /// </summary>
    public class ReissueApplyQueryService
    {
        /// <summary>
        /// 二次发行申购查询(同步方式)
        /// </summary>        
        /// <returns>返回结果：结果包内的二次发行申购查询结果集</returns>
        public List<ReissueApplyQueryResultCollectionVO> QueryReissueApplyBySync()
        {
            // Exceptions raised in the query are caught here, logged and turned into null, the
            // same value used for a missing user or a rejected query.
            try
            {
                //二次发行申购查询
                List<ReissueApplyQueryResultCollectionVO> reissueApplyQueryResultCollectionVOList = this.QueryReissueApplyInfo();
                return reissueApplyQueryResultCollectionVOList;
            }
            catch (Exception Exception)
            {                
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询二次发行申购出错:{0}", Exception.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 二次发行申购查询(异步方式)
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryReissueApplyByAsync(WaitCallback callback)
        {
            // The callback itself is the work item's state and is not checked here; a null
            // callback makes the worker's Invoke throw, and that exception is only logged.
            WaitCallback waitCB = new WaitCallback(this.QueryReissueApplyInfoState);
            ThreadPool.QueueUserWorkItem(waitCB, callback);            
        }

        /// <summary>
        /// 使用线程池进行二次发行申购查询的主体方法
        /// </summary>
        /// <param name="o">传入参数(与方法QueryReissueApplyByAsync的入参对应)</param>
        private void QueryReissueApplyInfoState(object o)
        {
            try
            {
                // The callback gets the list, which is null on failure; if an exception occurs
                // first, it is not invoked at all.
                WaitCallback callback = (WaitCallback)o;
                List<ReissueApplyQueryResultCollectionVO> reissueApplyQueryResultCollectionVOList = this.QueryReissueApplyInfo();
                callback.Invoke(reissueApplyQueryResultCollectionVOList);
            }
            catch (Exception Exception)
            {                
                IssueMemoryData.GetInstance().IssueLogger.Error(Exception.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 二次发行申购查询统一方法
        /// </summary>       
        /// <returns>返回结果：结果包内的二次发行申购查询结果集</returns>
        private List<ReissueApplyQueryResultCollectionVO> QueryReissueApplyInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购查询出错，用户信息为空");
                return null;
            }

            ReissueApplyQueryRequestVO reissueApplyQueryRequestVO = new ReissueApplyQueryRequestVO();            
            reissueApplyQueryRequestVO.UserID = userInfoVO.UserID;
            reissueApplyQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            // The response is cast to ReissueApplyQueryResponseVO; a response of another type
            // throws, and the exception reaches the wrapper's catch block.
            ReissueApplyQueryResponseVO reissueApplyQueryResponseVO = (ReissueApplyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(reissueApplyQueryRequestVO);

            List<ReissueApplyQueryResultCollectionVO> reissueApplyQueryResultCollectionVOList = null;
            if (reissueApplyQueryResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode stores the result for the IssuePurchase channel through
                // SetRetMessage and logs it; null is then returned.
                if (reissueApplyQueryResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", reissueApplyQueryResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("二次发行申购查询出错：{0}({1})", reissueApplyQueryResponseVO.Result.RetMessage, reissueApplyQueryResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // The response's own collection is returned as is, with no copy and no cache,
                    // so each call reflects only the latest server answer.
                    reissueApplyQueryResultCollectionVOList = reissueApplyQueryResponseVO.ResultList.ResultCollection;
                }
            }

            return reissueApplyQueryResultCollectionVOList;
        }
    }
}

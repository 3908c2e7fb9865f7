/*
 * Fetches the logged-in user's proportional-allotment trade list from the "IssuePurchase"
 * communicate channel, synchronously or on a thread-pool thread. Both entry points call
 * QueryIssueRadiotradeInfo, which builds a request from the current user's ID and session ID and
 * returns the server's list, or null when there is no user, no response or a negative return code.
 * The synchronous method logs any exception and returns null. The asynchronous handler always
 * tries to answer the caller once: with the list, or with null when the query throws.
 */
using System;
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 比例配售成交查询服务
    /// </summary>
    public class IssueRadiotradeQueryService
    {
        /// <summary>
        /// 比例配售成交查询(同步)
        /// </summary>
        /// <returns>比例配售成交查询响应包</returns>
        public List<IssueRadiotradeQueryResultCollectionVO> QueryIssueRadiotradeBySync()
        {
            try
            {
                return QueryIssueRadiotradeInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询比例配售成交出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 比例配售成交查询(异步)
        /// </summary>
        /// <param name="callback">回调，参数为比例配售成交查询结果</param>
        public void QueryIssueRadiotradeByAsync(WaitCallback callback)
        {
            WaitCallback waitCallBack = new WaitCallback(QueryIssueRadiotradeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBack, callback);
        }

        private void QueryIssueRadiotradeInfoState(object o)
        {
            // A null or wrong-typed state leaves no callback to run; the failure is only logged.
            WaitCallback callBack = o as WaitCallback;
            // Tracks whether the callback has been reached, so the catch can tell a failed query
            // from a callback that threw by itself.
            bool called = false;
            try
            {
                List<IssueRadiotradeQueryResultCollectionVO> vo = QueryIssueRadiotradeInfo();
                // Set before the call, so an exception raised inside the caller's callback is
                // logged but not followed by a second call with null.
                called = true;
                callBack(vo);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                if (callBack != null && !called)
                {
                    // Example: if GetRepsonseVOByRequestVO throws, called is still false and the
                    // callback receives null exactly once, the same value a normal failure
                    // produces.
                    callBack(null);
                }
            }
        }

        private List<IssueRadiotradeQueryResultCollectionVO> QueryIssueRadiotradeInfo()
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售成交查询出错，用户信息为空");
                return null;
            }
            IssueRadiotradeQueryRequestVO vo = new IssueRadiotradeQueryRequestVO();
            vo.UserID = curUserInfo.UserID;
            vo.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            IssueRadiotradeQueryResponseVO issueRadiotradeQueryResponseVO = (IssueRadiotradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(vo);
            
            List<IssueRadiotradeQueryResultCollectionVO> retVO = null;
            if (issueRadiotradeQueryResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售成交查询出错，返回包为空");
            }
            else if (issueRadiotradeQueryResponseVO.Result.RetCode < 0)
            {
                // The failed Result is recorded under "IssuePurchase", the key the request was
                // sent on, before the error with its message and code is logged.
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", issueRadiotradeQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售成交查询出错：{0}({1})", issueRadiotradeQueryResponseVO.Result.RetMessage, issueRadiotradeQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // A RetCode of zero or above is success and the server's collection is returned as
                // is.
                retVO = issueRadiotradeQueryResponseVO.ResultList.ResultCollection;
            }
            return retVO;
        }
    }
}

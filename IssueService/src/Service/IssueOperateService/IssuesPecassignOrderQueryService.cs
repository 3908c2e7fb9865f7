/*
 * Fetches the logged-in user's directed allotment orders from the "IssuePurchase" channel. The
 * request needs only the current user ID and session. Both the blocking and the thread-pool entry
 * points call QueryIssueSpecassignOrderInfo, which returns the server's result collection or null
 * when anything fails. The request VO type here is spelled IssuesPecassignOrderQueryRequestVO,
 * while the response and result types use IssueSpecassign.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon.VO.CommonVO;

using IssueProtocol.Zenvovel;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行配售业务查询数据服务
    /// 定向配售委托查询服务
    /// </summary>
    public class IssuesPecassignOrderQueryService
    {
        /// <summary>
        /// A null result covers every failure: no user, no reply, a negative RetCode or a thrown
        /// exception. An empty list only comes from the server.
        /// </summary>
        public List<IssueSpecassignOrderQueryResultCollectionVO> QueryIssueSpecassignOrderBySync() 
        {
            try
            {
                List<IssueSpecassignOrderQueryResultCollectionVO> resultList = this.QueryIssueSpecassignOrderInfo();
                return resultList;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询定向配售委托出错:{0}", ex.Message.ToString()));
                return null;
            }            
        }

        /// <summary>
        /// The callback itself is queued as the state object; the worker invokes it with the result
        /// list or null once the query finishes.
        /// </summary>
        public void QueryIssueSpecassignOrderByAsync(WaitCallback callback)
        {
            WaitCallback call = new WaitCallback(this.QueryIssueSpecassignOrderInfoState);
            ThreadPool.QueueUserWorkItem(call, callback);
        }

        private void QueryIssueSpecassignOrderInfoState(object o)
        {
            try
            {
                // The cast assumes the state is the WaitCallback queued above; exceptions from the
                // query or from the callback are logged and nothing else is sent.
                WaitCallback outCallback = (WaitCallback)o;
                List<IssueSpecassignOrderQueryResultCollectionVO> resultList = this.QueryIssueSpecassignOrderInfo();
                outCallback(resultList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private List<IssueSpecassignOrderQueryResultCollectionVO> QueryIssueSpecassignOrderInfo()
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售委托查询出错，用户信息为空"));
                return null;
            }

            IssuesPecassignOrderQueryRequestVO requestVO = new IssuesPecassignOrderQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The reply is cast to the order query response; a null reply stays null, and a reply
            // of another type throws, which the wrappers catch and log.
            IssueSpecassignOrderQueryResponseVO responseVO = (IssueSpecassignOrderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);

            List<IssueSpecassignOrderQueryResultCollectionVO> resultList = null;
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售委托查询出错，返回包为空"));
            }
            else            
            {
                // On a negative RetCode the result is recorded with SetRetMessage for
                // "IssuePurchase" and logged, and resultList keeps its null value.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售委托查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
                else
                {
                    resultList = responseVO.ResultList.ResultCollection;
                }
            }
            return resultList;
        }
    }
}

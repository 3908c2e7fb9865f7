/*
 * Fetches the logged-in user's directed placement trade records from the server, either
 * synchronously or on a thread-pool thread that hands the list to a callback. Both public entry
 * points funnel into one private method: it reads the current user from CommonMemoryData, builds a
 * request with the user and session IDs, and sends it over the "IssuePurchase" communicator. A
 * negative RetCode is stored with SetRetMessage and logged. The list is returned only on success.
 * The class holds no fields; all shared state lives in the IssueMemoryData and CommonMemoryData
 * singletons.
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
    /// 定向配售成交查询服务
    /// </summary>
    public class IssueSpecassignTradeQueryService
    {
        /// <summary>
        /// Same contract as the order query: null on missing user, server error or exception.
        /// </summary>
        public List<IssueSpecassignTradeQueryResultCollectionVO> QueryIssueSpecassignTradeBySync() 
        {
            // Exceptions thrown inside the private query, such as an invalid cast of the response,
            // are logged here and turned into a null result.
            try
            {
                List<IssueSpecassignTradeQueryResultCollectionVO> resultList = this.QueryIssueSpecassignTradeInfo();
                return resultList;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询定向配售成交出错:{0}", ex.Message.ToString()));
                return null;
            }            
        }

        /// <summary>
        /// The callback itself is the thread-pool state and is not null-checked; a null one throws
        /// inside the worker and is only logged.
        /// </summary>
        public void QueryIssueSpecassignTradeByAsync(WaitCallback callback)
        {
            WaitCallback call = new WaitCallback(this.QueryIssueSpecassignTradeInfoState);
            // The caller's callback itself is the queued state; the worker casts it back before
            // invoking it.
            ThreadPool.QueueUserWorkItem(call, callback);
        }

        private void QueryIssueSpecassignTradeInfoState(object o)
        {
            try
            {
                WaitCallback outCallback = (WaitCallback)o;
                List<IssueSpecassignTradeQueryResultCollectionVO> resultList = this.QueryIssueSpecassignTradeInfo();
                // The callback gets null for every failure the private method reports, so it must
                // accept a null list; it is not called at all if an exception occurs first.
                outCallback(resultList);
            }
            catch (Exception ex)
            {
                // Only the bare message is logged here, without the operation prefix used by the
                // synchronous path.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private List<IssueSpecassignTradeQueryResultCollectionVO> QueryIssueSpecassignTradeInfo()
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售成交查询出错，用户信息为空"));
                return null;
            }

            IssueSpecassignTradeQueryRequestVO requestVO = new IssueSpecassignTradeQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            // A user without UserLogoedInfo throws here; both public paths catch and log it.
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // Directed placement trades share the "IssuePurchase" channel with orders.
            IssueSpecassignTradeQueryResponseVO responseVO = (IssueSpecassignTradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);

            // Starting at null lets every failure branch fall through to the single return.
            List<IssueSpecassignTradeQueryResultCollectionVO> resultList = null;
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售成交查询出错，返回包为空"));
            }
            else            
            {
                // A negative RetCode means failure; its message is recorded for the
                // "IssuePurchase" channel and null is returned.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("定向配售成交查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // An empty collection here means success with no trades, unlike null.
                    resultList = responseVO.ResultList.ResultCollection;
                }
            }
            return resultList;
        }
    }
}

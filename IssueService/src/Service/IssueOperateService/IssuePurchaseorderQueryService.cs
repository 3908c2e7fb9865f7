/*
 * Fetches the current user's purchase-order list from the server over the "IssuePurchase"
 * communicator and returns only the result rows. The synchronous method calls the private query
 * directly. The asynchronous one queues the same query on the thread pool, passing the caller's
 * WaitCallback itself as the state object. A null user, null response or negative return code all
 * end in null, and in the negative case the error result is also stored through SetRetMessage.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行申购查询服务
    /// </summary>
    public class IssuePurchaseorderQueryService
    {
        #region 同步查询
        /// <summary>
        /// 同步查询
        /// </summary>
        /// <returns></returns>
        public List<IssuePurchaseorderQueryResultCollectionVO> QueryIssuePurchaseorderBySync()
        {
            try
            {
                // Exceptions from the query are logged and turned into null, the same value a
                // failed query returns.
                return this.QueryIssuePurchaseorderInfo(); ;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询发行申购出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步查询
        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryIssuePurchaseorderByAsync(WaitCallback callback)
        {
            // No null check is made on callback; a null one reaches the worker, fails on Invoke,
            // and is only logged.
            WaitCallback backQuery = new WaitCallback(this.QueryIssuePurchaseorderInfoState);
            ThreadPool.QueueUserWorkItem(backQuery, callback);
        }

        private void QueryIssuePurchaseorderInfoState(object o)
        {
            try
            {
                // The state object is the caller's callback, as queued by
                // QueryIssuePurchaseorderByAsync.
                WaitCallback callback = (WaitCallback)o;

                List<IssuePurchaseorderQueryResultCollectionVO> resVO = this.QueryIssuePurchaseorderInfo();
                callback.Invoke(resVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 发行查询
        /// <summary>
        /// 发行查询
        /// </summary>
        /// <returns>应答包</returns>
        private List<IssuePurchaseorderQueryResultCollectionVO> QueryIssuePurchaseorderInfo()
        {
            UserInfoVO user = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行申购查询出错，用户信息为空");
                return null;
            }

            IssuePurchaseorderQueryRequestVO reqVO = new IssuePurchaseorderQueryRequestVO();
            reqVO.UserID = user.UserID;
            // The request carries only the user and session, so every call asks for the user's
            // whole purchase-order list.
            reqVO.SessionID = user.UserLogoedInfo.SessionID.ToString();

            IssuePurchaseorderQueryResponseVO resVo = (IssuePurchaseorderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(reqVO);
            List<IssuePurchaseorderQueryResultCollectionVO> resultCollection = null;

            if (resVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行申购查询出错，返回包为空");
            }
            else
            {
                if (resVo.Result.RetCode < 0)
                {
                    //保存错误信息
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", resVo.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("发行申购查询出错：{0}({1})", resVo.Result.RetMessage, resVo.Result.RetCode.ToString()));
                }
                else
                {
                    // Only this branch fills the result; a null response or a negative code leaves
                    // resultCollection at null, so callers cannot tell the two failures apart from
                    // the return value.
                    resultCollection = resVo.ResultList.ResultCollection;
                }
            }
            return resultCollection;
        }
        #endregion
    }
}

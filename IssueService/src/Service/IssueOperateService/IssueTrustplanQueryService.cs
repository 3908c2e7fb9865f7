/*
 * Fetches the list of trust plans for the logged-in user through the shared "IssuePurchase"
 * communicator, either synchronously or on a thread-pool thread. The request needs no condition.
 * QueryIssueTrustplan fills it only with the current user ID and session ID from CommonMemoryData.
 * Callers receive the result collection taken from a successful reply, or null on any failure. The
 * sync path also returns null after logging an exception. The async path passes the same list, or
 * null, to the callback.
 */
using System;
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 托管计划查询服务
    /// </summary>
    public class IssueTrustplanQueryService
    {

        /// <summary>
        /// 同步查询托管计划
        /// </summary>
        /// <returns>查询结果数据集合</returns>
        public List<IssueTrustplanQueryResultCollectionVO> QueryIssueTrustplanBySync()
        {
            // Exceptions, for example from login info without a session or a reply without Result,
            // are logged and returned as null.
            try
            {
                return QueryIssueTrustplan();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询托管计划出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询托管计划
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QueryIssueTrustplanByAsync( System.Threading.WaitCallback callback)
        {
            

            System.Threading.WaitCallback wc = new System.Threading.WaitCallback(QueryIssueTrustplanState);

            // With no condition to carry, the callback itself is the state object that the thread
            // pool hands to QueryIssueTrustplanState.
            System.Threading.ThreadPool.QueueUserWorkItem(wc, callback);

        }

        /// <summary>
        /// Runs on a thread-pool thread. If the query throws, the exception is logged and the
        /// callback is not invoked. An exception raised by the callback is caught and logged too.
        /// </summary>
        private void QueryIssueTrustplanState(object o)
        {
            try
            {
                System.Threading.WaitCallback callback = (System.Threading.WaitCallback)o;

                List<IssueTrustplanQueryResultCollectionVO> retVo = QueryIssueTrustplan();

                callback(retVo);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error( ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns null for a missing user, a missing reply or a negative RetCode. A negative code
        /// is first stored under "IssuePurchase" through SetRetMessage and logged.
        /// </summary>
        private List<IssueTrustplanQueryResultCollectionVO> QueryIssueTrustplan()
        {
            //交易商当前登陆信息
            UserInfoVO userVo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管计划查询出错，用户信息为空");
                return null;
            }

            IssueTrustplanQueryRequestVO request = new IssueTrustplanQueryRequestVO();

            //交易员代码
            request.UserID = userVo.UserID;

            //交易商会话ID
            request.SessionID = userVo.UserLogoedInfo.SessionID.ToString();

            IssueTrustplanQueryResponseVO response = (IssueTrustplanQueryResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);

            List<IssueTrustplanQueryResultCollectionVO> retVo = null;

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管计划查询出错，返回包为空");
            }
            else
            {
                if (response.Result.RetCode < 0)
                {
                    //公共错误信息赋值
                    IssueMemoryData.GetInstance().SetRetMessage( "IssuePurchase", response.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("托管计划查询出错：{0}({1})",response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
                else
                {
                    // On success the caller receives the ResultList.ResultCollection list rather
                    // than the response, so the return code is no longer visible to it.
                    retVo = response.ResultList.ResultCollection;
                }
            }
            return retVo;
        }
    }
}

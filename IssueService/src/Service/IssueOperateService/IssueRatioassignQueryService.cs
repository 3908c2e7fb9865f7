/*
 * Fetches the current user's ratio allotment list, either blocking or on a thread-pool thread that
 * passes the list to a callback. QueryIssueRatioassignInfo takes no condition: it sends only the
 * logged-in user's ID and session through the "IssuePurchase" communicator. It then returns the
 * ResultCollection from the response's ResultList. A missing user, a missing packet and a negative
 * RetCode all give null, so callers must treat null as failure rather than as an empty list.
 */
using System;
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 增发比例配售查询类(同步异步)
    /// </summary>
    public class IssueRatioassignQueryService
    {
        #region 同步异步调用方法
        /// <summary>
        /// 同步调用增发比例配售查询方法
        /// </summary>
        public List<IssueRatioassignQueryResultCollectionVO> QueryIssueRatioassignBySync()
        {
            // Exceptions, including one from a user whose login info is missing, are logged by
            // message only and become a null return.
            try
            {
                return QueryIssueRatioassignInfo();
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                            string.Format("同步查询比例配售出错:{0}", exce.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步调用增发比例配售查询方法
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QueryIssueRatioassignByAsync(WaitCallback callback)
        {
            // With no condition to carry, the callback itself is the state object, so no
            // WaitCallStateVO is built; this method returns before the query runs.
            WaitCallback waitCallback = new WaitCallback(QueryIssueRatioassignInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, callback);

        }

        /// <summary>
        /// 调用底层的比例配售查询状态方法
        /// </summary>
        /// <param name="o">参数对象</param>
        private void QueryIssueRatioassignInfoState(object o)
        {
            // Runs on a pool thread, and the state is cast back to the callback. If the query
            // throws, the exception is logged and the callback is never called; a null list is
            // still delivered.
            try
            {
                WaitCallback waitCallback = (WaitCallback)o;
                List<IssueRatioassignQueryResultCollectionVO> responseVO = QueryIssueRatioassignInfo();
                waitCallback(responseVO);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exce.Message.ToString());
            }

        }
        #endregion

        #region 底层实际调用方法
        /// <summary>
        /// 比例配售查询方法
        /// </summary>
        private List<IssueRatioassignQueryResultCollectionVO> QueryIssueRatioassignInfo()
        {
            // The query can only run after login has stored the current user.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售查询出错，用户信息为空");
                return null;
            }

            IssueRatioassignQueryRequestVO issueRatioassignQueryRequestVO
                = new IssueRatioassignQueryRequestVO();
            issueRatioassignQueryRequestVO.UserID = userInfoVO.UserID;
            issueRatioassignQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            //取得结果
            IssueRatioassignQueryResponseVO issueRatioassignQueryResponseVO
                = (IssueRatioassignQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"]
                .GetRepsonseVOByRequestVO(issueRatioassignQueryRequestVO);
       

            // Null until a successful response supplies the list.
            List<IssueRatioassignQueryResultCollectionVO> returnResult = null;
            if (issueRatioassignQueryResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    "比例配售查询出错，返回包为空");
            }
            else
            {
                // A negative code such as -3 is logged as the RetMessage followed by (-3) and
                // stored via SetRetMessage under "IssuePurchase"; 0 and above are treated as
                // success.
                if (issueRatioassignQueryResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage(
                        "IssuePurchase", issueRatioassignQueryResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("比例配售查询出错：{0}({1})",
                        issueRatioassignQueryResponseVO.Result.RetMessage,
                        issueRatioassignQueryResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    //结果不为空
                    returnResult = issueRatioassignQueryResponseVO.ResultList.ResultCollection;
                }
            }
            return returnResult;
        }
        #endregion
    }

}

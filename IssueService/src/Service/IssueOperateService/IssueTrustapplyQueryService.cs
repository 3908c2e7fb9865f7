/*
 * Queries the current user's trust applications through the "IssuePurchase" communicator and
 * returns the rows as a list. The synchronous and thread-pool paths both call
 * QueryIssueTrustapplyInfo, which needs no caller input beyond the shared current-user record.
 * Unlike the other services, this one gives back only the result collection, not the response. A
 * null list therefore stands for any failure: no user, no response, a negative RetCode or a thrown
 * exception.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO;


namespace IssueService.Service.IssueOperateService
{
	/// <summary>
	/// 托管申请查询
	/// </summary>
    public class IssueTrustapplyQueryService
    {
        #region 同步方式托管申请查询
        /// <summary>
        /// 同步方式托管申请查询
        /// </summary>
        /// <returns>托管申请查询返回值信息</returns>
        public List<IssueTrustapplyQueryResultCollectionVO> QueryIssueTrustapplyBySync()
        {
            // Any exception is logged and converted into a null list.
            try
            {
                //托管申请查询
                List<IssueTrustapplyQueryResultCollectionVO> issueTrustapplyQueryResponseVO = this.QueryIssueTrustapplyInfo();

                return issueTrustapplyQueryResponseVO;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询托管申请出错:{0}", e.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步方式托管申请查询
        /// <summary>
        /// 异步方式托管申请查询
        /// </summary>
        /// <param name="callback">异步回调函数</param>
        public void QueryIssueTrustapplyByAsync(WaitCallback callback)
        {
            // The callback itself is passed as the pool state object, not wrapped in
            // WaitCallStateVO, and no null check is made first.
            WaitCallback waitCallBackCallBack = new WaitCallback(this.QueryIssueTrustapplyInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBackCallBack, callback);
        }

        /// <summary>
        /// 托管申请查询
        /// </summary>
        /// <param name="o">异步回调函数</param>
        private void QueryIssueTrustapplyInfoState(object o)
        {
            try
            {
                // This cast matches the state passed by QueryIssueTrustapplyByAsync.
                WaitCallback callback = (WaitCallback)o;

                //托管申请查询
                List<IssueTrustapplyQueryResultCollectionVO> issueTrustapplyQueryResponseVO = this.QueryIssueTrustapplyInfo();

                // The callback gets the list, or null when the query failed.
                callback(issueTrustapplyQueryResponseVO);
            }
            catch (Exception e)
            {
                // The catch keeps failures on the pool thread from spreading; the callback is not
                // invoked in that case.
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 托管申请查询
        /// <summary>
        /// 托管申请查询
        /// </summary>
        /// <returns>托管申请查询结果</returns>
        private List<IssueTrustapplyQueryResultCollectionVO> QueryIssueTrustapplyInfo()
        {
            // Without a current user the query cannot be built, so null is returned.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请查询出错，用户信息为空");
                return null;
            }

            //申请请求信息
            IssueTrustapplyQueryRequestVO request = new IssueTrustapplyQueryRequestVO();
            request.UserID = curUserInfo.UserID;
            // The request carries only user and session ids, so the server decides which
            // applications belong to the user.
            request.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            //返回托管申请查询结果信息
            IssueTrustapplyQueryResponseVO response = (IssueTrustapplyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);

            // The list stays null unless a response arrives with a non-negative RetCode.
            List<IssueTrustapplyQueryResultCollectionVO> list = null;
            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请查询出错，返回包为空");
            }
            else
            {
                if (response.Result.RetCode < 0)
                {
                    // The error result is stored under "IssuePurchase", where callers can look up
                    // details that a null list cannot convey.
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("托管申请查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
                else
                {
                    // On success the response's result collection is returned as is.
                    list = response.ResultList.ResultCollection;
                }
            }

            return list;
        }
        #endregion
    }
}

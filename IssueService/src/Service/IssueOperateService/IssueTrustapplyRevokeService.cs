/*
 * Revokes one trust application, identified by ApplyID, by sending a request through the
 * "IssuePurchase" communicate channel, either blocking or on a thread-pool thread. Both public
 * methods reject a null condition up front. The asynchronous method packs the condition and
 * callback into a WaitCallStateVO for the pool thread. IssueTrustapplyRevokeInfo returns null only
 * when there is no current user or no response. On a negative return code it records the Result,
 * logs it and still returns the response, so callers must inspect Result.RetCode themselves.
 * Exceptions are logged; the sync path then returns null and the async path skips the callback.
 */
using System;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using IssueService.VO.IssueOperateVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 撤销托管服务
    /// </summary>
    public class IssueTrustapplyRevokeService
    {
        /// <summary>
        /// 撤销托管(同步)
        /// </summary>
        /// <param name="condition">撤销托管条件VO</param>
        /// <returns>撤销托管响应包</returns>
        public IssueTrustapplyRevokeResponseVO IssueTrustapplyRevokeBySync(IssueTrustapplyRevokeConditionVO condition)
        {
            // Checked before the try so a missing condition is logged with its own message instead
            // of surfacing as a NullReferenceException at condition.ApplyID.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤销托管出错，参数condition值为null");
                return null;
            }

            try
            {
                return IssueTrustapplyRevokeInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步撤销托管出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 撤销托管(异步)
        /// </summary>
        /// <param name="condition">撤销托管条件VO</param>
        /// <param name="callback">回调，参数为撤销托管响应包</param>
        public void IssueTrustapplyRevokeByAsync(IssueTrustapplyRevokeConditionVO condition, WaitCallback callback)
        {
            // Both must be non-null; otherwise nothing is queued, and since the callback may be
            // the missing one, no reply is sent at all.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤销托管出错，参数为null");
                return;
            }

            // Condition and callback travel together because QueueUserWorkItem passes only a
            // single state object to the pool thread.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = condition;
            waitCallState.CallBack = callback;

            WaitCallback waitCallBack = new WaitCallback(IssueTrustapplyRevokeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallState);
        }

        private void IssueTrustapplyRevokeInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                IssueTrustapplyRevokeConditionVO condition = (IssueTrustapplyRevokeConditionVO)waitCallStateVO.RequestCondition;
                IssueTrustapplyRevokeResponseVO responseVO = IssueTrustapplyRevokeInfo(condition);
                // A null result, from a missing user or an empty response, is still delivered;
                // only an exception thrown above skips the callback.
                waitCallStateVO.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private IssueTrustapplyRevokeResponseVO IssueTrustapplyRevokeInfo(IssueTrustapplyRevokeConditionVO condition)
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销托管出错，用户信息为空");
                return null;
            }

            IssueTrustapplyRevokeRequestVO vo = new IssueTrustapplyRevokeRequestVO();
            vo.UserID = curUserInfo.UserID;
            vo.ApplyID = condition.ApplyID;
            vo.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();
            IssueTrustapplyRevokeResponseVO issueTrustapplyRevokeResponseVO = (IssueTrustapplyRevokeResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(vo);

            if (issueTrustapplyRevokeResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销托管出错，返回包为空");
            }
            else if (issueTrustapplyRevokeResponseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", issueTrustapplyRevokeResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("撤销托管出错：{0}({1})", issueTrustapplyRevokeResponseVO.Result.RetMessage, issueTrustapplyRevokeResponseVO.Result.RetCode.ToString()));
            }
            // Unlike the query services, a negative RetCode does not turn into null; for example
            // RetCode -1 logs an error and still returns the response carrying that code.
            return issueTrustapplyRevokeResponseVO;
        }
    }
}

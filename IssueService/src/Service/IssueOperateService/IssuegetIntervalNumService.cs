/*
 * Queries the number interval available for a delivery application, either blocking or on a
 * thread-pool thread that delivers the response to a callback. Both paths go through
 * IssuegetIntervalNumInfo. It combines the logged-in user's ID and session from CommonMemoryData
 * with the condition's DeliveryApplyID, and sends the request via the "IssueDelivery" communicator
 * held by IssueMemoryData. Null means the user, the reply or the call itself failed. A response
 * with a negative RetCode is logged and still returned, so callers check Result.RetCode before
 * using it.
 */
using System;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using System.Threading;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 查询选号区间类(同步异步)
    /// </summary>
    public class IssuegetIntervalNumService
    {
        #region 同步异步调用方法
        /// <summary>
        /// 同步调用查询选号区间方法
        /// </summary>
        /// <param name="condition">查询条件</param>
        public IssueGetIntervalNumResponseVO IssuegetIntervalNumBySync(IssuegetIntervalNumConditionVO condition)
        {
            // A null condition is logged and answered with null before any request is built.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询选号区间出错，参数condition值为null");
                return null;
            }
            // Any exception, such as a failed session lookup, is reduced to its message in the log
            // and a null return, so nothing propagates to the synchronous caller.
            try
            {
                return IssuegetIntervalNumInfo(condition);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                            string.Format("同步查询选号区间出错:{0}", exce.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步调用查询选号区间方法
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void IssuegetIntervalNumByAsync(IssuegetIntervalNumConditionVO condition, WaitCallback callback)
        {
            // The worker needs both the condition and the callback; if either is missing, the
            // request is dropped after logging and nothing is invoked.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询选号区间出错，参数为null");
                return;
            }
            // Condition and callback share one state object because QueueUserWorkItem accepts only
            // one; IssuegetIntervalNumInfoState casts them back.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = condition;
            stateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssuegetIntervalNumInfoState);
            // Returns immediately; the response later arrives on a pool thread rather than the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 调用底层的查询选号区间状态方法
        /// </summary>
        /// <param name="o">参数对象</param>
        private void IssuegetIntervalNumInfoState(object o)
        {
            // If the query or the callback throws, the exception is logged and swallowed, so the
            // callback may never see a result; null results are still passed through.
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssuegetIntervalNumConditionVO condition = (IssuegetIntervalNumConditionVO)stateVO.RequestCondition;
                IssueGetIntervalNumResponseVO responseVO = IssuegetIntervalNumInfo(condition);
                stateVO.CallBack(responseVO);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exce.Message.ToString());
            }

        }
        #endregion

        #region 底层实际调用方法
        /// <summary>
        /// 查询选号区间方法
        /// </summary>
        /// <param name="condition">查询条件</param>
        private IssueGetIntervalNumResponseVO IssuegetIntervalNumInfo(IssuegetIntervalNumConditionVO condition)
        {
            // The current user must already be stored by login; otherwise the query is not sent.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("选号区间查询出错，用户信息为空");
                return null;
            }

            IssuegetIntervalNumRequestVO issuegetIntervalNumRequestVO
                = new IssuegetIntervalNumRequestVO();
            issuegetIntervalNumRequestVO.UserID = userInfoVO.UserID;
            issuegetIntervalNumRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            issuegetIntervalNumRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
           
            //取得结果
            IssueGetIntervalNumResponseVO issuegetIntervalNumResponseVO
                = (IssueGetIntervalNumResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"]
                .GetRepsonseVOByRequestVO(issuegetIntervalNumRequestVO);

            if (issuegetIntervalNumResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    "选号区间查询出错，返回包为空");
                return null;
            }
            // Only negative codes are errors. A -4 is logged as the RetMessage followed by (-4)
            // and recorded via SetRetMessage under "IssueDelivery"; the response is returned
            // either way.
            if (issuegetIntervalNumResponseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage(
                    "IssueDelivery", issuegetIntervalNumResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    string.Format("选号区间查询出错：{0}({1})",
                    issuegetIntervalNumResponseVO.Result.RetMessage,
                    issuegetIntervalNumResponseVO.Result.RetCode.ToString()));
            }                
            return issuegetIntervalNumResponseVO;
        }
        #endregion
    }

}

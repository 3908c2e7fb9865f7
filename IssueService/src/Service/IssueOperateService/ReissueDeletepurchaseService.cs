/*
 * Cancels a secondary purchase, identified by PurchaseID, for the logged-in user through the
 * "IssuePurchase" communicator, blocking or via a thread-pool callback. Both entry points reach
 * ReissueDeletepurchaseInfo, the asynchronous one through ReissueDeletepurchaseInfoState, which
 * unpacks the WaitCallStateVO built when the work was queued. Failures are logged and yield null,
 * while a rejected cancel returns the response with a negative RetCode.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using IssueService.VO.IssueOperateVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;


namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 二次申购撤销
    /// </summary>
    public class ReissueDeletepurchaseService
    {
        public ReissueDeletepurchaseResponseVO ReissueDeletepurchaseBySync(ReissueDeletepurchaseConditionVO condition)
        {
            if (null == condition)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤销二次申购出错，参数condition值为null");
                return null;

            }
            try
            {
                // Exceptions from the request, such as a failed cast of the reply, are logged and
                // turned into null.
                return ReissueDeletepurchaseInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步撤销二次申购出错:{0}",ex.Message.ToString()));
                return null;
            }
        }

        public void ReissueDeletepurchaseByAsync(ReissueDeletepurchaseConditionVO condition, WaitCallback callback)
        {
            // A null condition or callback is only logged; no work is queued and the callback is
            // not invoked.
            if (null == condition||null==callback)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤销二次申购出错，参数为null");
                return;
            }
            WaitCallStateVO stateInfo = new WaitCallStateVO();
            stateInfo.RequestCondition = condition;
            stateInfo.CallBack = callback;
            WaitCallback threadDelegate = new WaitCallback(this.ReissueDeletepurchaseInfoState);
            ThreadPool.QueueUserWorkItem(threadDelegate, stateInfo);
        }

        /// <summary>
        /// Any exception, including a cast failure on the state or one raised by the callback, is
        /// caught and logged here on the pool thread; the callback is not retried.
        /// </summary>
        private void ReissueDeletepurchaseInfoState(Object o)
        {
            try
            {
                WaitCallStateVO info = (WaitCallStateVO)o;
                ReissueDeletepurchaseConditionVO condition = (ReissueDeletepurchaseConditionVO)info.RequestCondition;
                ReissueDeletepurchaseResponseVO responseVO=ReissueDeletepurchaseInfo(condition);
                info.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private ReissueDeletepurchaseResponseVO ReissueDeletepurchaseInfo(ReissueDeletepurchaseConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销二次申购出错，用户信息为空");
                return null;
            }
            ReissueDeletepurchaseRequestVO request = new ReissueDeletepurchaseRequestVO();
            request.UserID = userInfo.UserID;
            request.PurchaseID = condition.PurchaseID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // The "IssuePurchase" communicator handles this request, and the same key is used when
            // recording a failed Result below.
            ReissueDeletepurchaseResponseVO response = (ReissueDeletepurchaseResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销二次申购出错，返回包为空");

            }
            else
            {
                // A negative RetCode is recorded and logged, but the response is still returned so
                // the caller can inspect it.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("撤销二次申购出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }
            return response;
        }
    }
}

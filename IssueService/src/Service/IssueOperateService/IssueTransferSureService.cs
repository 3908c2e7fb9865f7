/*
 * Confirms a transfer application, identified by its TransferApplyID, for the logged-in user
 * through the "IssueDelivery" communicator, blocking or via a thread-pool callback. The
 * asynchronous entry point stores condition and callback in a WaitCallStateVO that
 * IssueTransferSureInfoState unpacks before calling the same IssueTransferSureInfo used by the
 * blocking path. Errors are logged and reported as null, while a server-side failure comes back as
 * a response with a negative RetCode.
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
    /// 过户转让确认
    /// </summary>
    public class IssueTransferSureService
    {
        public IssueTransferSureResponseVO IssueTransferSureBySync(IssueTransferSureConditionVO condition)
        {
            if (null == condition)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步过户确认出错，参数condition值为null");
                return null;

            }
            try
            {
                // A thrown exception is logged with a prefix and returns null, the same value as
                // null input or a missing user.
                return IssueTransferSureInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步过户确认出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        public void IssueTransferSureByAsync(IssueTransferSureConditionVO condition, WaitCallback callback)
        {
            // Invalid arguments are only logged; the callback never runs, so callers get no reply
            // at all.
            if (null == condition || null == callback)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步过户确认出错，参数为null");
                return;
            }
            WaitCallStateVO stateInfo = new WaitCallStateVO();
            stateInfo.RequestCondition = condition;
            stateInfo.CallBack = callback;
            WaitCallback threadDelegate = new WaitCallback(this.IssueTransferSureInfoState);
            ThreadPool.QueueUserWorkItem(threadDelegate, stateInfo);
        }

        /// <summary>
        /// Runs on a pool thread; a null or wrongly typed state, or an exception from the query or
        /// callback, is caught and logged, and the callback is skipped if the failure comes first.
        /// </summary>
        private void IssueTransferSureInfoState(Object o)
        {
            try
            {
                WaitCallStateVO info = (WaitCallStateVO)o;
                IssueTransferSureConditionVO condition = (IssueTransferSureConditionVO)info.RequestCondition;
                IssueTransferSureResponseVO responseVO = IssueTransferSureInfo(condition);
                info.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private IssueTransferSureResponseVO IssueTransferSureInfo(IssueTransferSureConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户确认出错，用户信息为空");
                return null;
            }
            IssueTransferSureRequestVO request = new IssueTransferSureRequestVO();
            request.UserID = userInfo.UserID;
            request.TransferApplyID = condition.TransferApplyID;
            // Only the user, the transfer application ID and the session string go into the
            // request; nothing else from the condition is sent.
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            IssueTransferSureResponseVO response = (IssueTransferSureResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(request);
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户确认出错，返回包为空");

            }
            else
            {
                // A negative RetCode stores the Result under "IssueDelivery" and logs it, yet the
                // response is still returned, not null.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户确认出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }
            return response;
        }
    }
}

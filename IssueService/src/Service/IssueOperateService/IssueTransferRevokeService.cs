/*
 * Sends a request to revoke the transfer application named by TransferApplyID for the logged-in
 * user, either blocking or on a thread-pool thread that hands the response to a callback.
 * IssueTransferRevokeInfo builds the request from shared user state and the condition, then sends
 * it through the "IssueDelivery" communicator in IssueMemoryData. A missing user or a missing
 * reply gives null. A negative RetCode is logged and recorded, but the response is still returned,
 * so the caller decides success from Result.RetCode.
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
    /// 过户撤销类(同步异步)
    /// </summary>
    public class IssueTransferRevokeService
    {
        #region 同步异步调用方法
        /// <summary>
        /// 同步调用过户撤销方法
        /// </summary>
        /// <param name="condition">过户撤销条件</param>
        public IssueTransferRevokeResponseVO IssueTransferRevokeBySync(IssueTransferRevokeConditionVO condition)
        {
            // Rejected early, so the null never reaches the request builder; the caller gets the
            // same null used for every other failure.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步过户撤销出错，参数condition值为null");
                return null;
            }
            // Exceptions from the user lookup, the request or the reply are logged by message and
            // turned into null, so the synchronous caller never sees them.
            try
            {
                return IssueTransferRevokeInfo(condition);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                            string.Format("同步过户撤销出错:{0}", exce.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步调用过户撤销方法
        /// </summary>
        /// <param name="condition">过户撤销条件</param>
        /// <param name="callback">回调方法</param>
        public void IssueTransferRevokeByAsync(IssueTransferRevokeConditionVO condition, WaitCallback callback)
        {
            // The worker uses both values; if either is missing, the call is logged and dropped
            // without invoking anything.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步过户撤销出错，参数为null");
                return;
            }
            // The pool passes one state object, so the condition and callback travel together and
            // are unpacked in IssueTransferRevokeInfoState.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = condition;
            stateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssueTransferRevokeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 调用底层的过户撤销状态方法
        /// </summary>
        /// <param name="o">参数对象</param>
        private void IssueTransferRevokeInfoState(object o)
        {
            // Runs on a pool thread, so the callback does too. An exception is logged and skips
            // the callback, while a null response is still delivered.
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssueTransferRevokeConditionVO condition = (IssueTransferRevokeConditionVO)stateVO.RequestCondition;
                IssueTransferRevokeResponseVO responseVO = IssueTransferRevokeInfo(condition);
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
        /// 过户撤销方法
        /// </summary>
        /// <param name="condition">过户撤销条件</param>
        private IssueTransferRevokeResponseVO IssueTransferRevokeInfo(IssueTransferRevokeConditionVO condition)
        {
            // A revoke can only be sent after login has stored the current user; a null
            // UserLogoedInfo throws further down and is caught by the wrappers.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户撤销出错，用户信息为空");
                return null;
            }

            IssueTransferRevokeRequestVO issueTransferRevokeRequestVO
                = new IssueTransferRevokeRequestVO();
            issueTransferRevokeRequestVO.UserID = userInfoVO.UserID;
            issueTransferRevokeRequestVO.TransferApplyID = condition.TransferApplyID;
            issueTransferRevokeRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            //取得结果
            IssueTransferRevokeResponseVO issueTransferRevokeResponseVO
                = (IssueTransferRevokeResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"]
                .GetRepsonseVOByRequestVO(issueTransferRevokeRequestVO);

            if (issueTransferRevokeResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    "过户撤销出错，返回包为空");
                return null;
            }
            // Codes of 0 and above are not checked further. For -1, the log shows the RetMessage
            // followed by (-1), and the Result goes to SetRetMessage under "IssueDelivery",
            // matching the communicator key.
            if (issueTransferRevokeResponseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage(
                    "IssueDelivery", issueTransferRevokeResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    string.Format("过户撤销出错：{0}({1})",
                    issueTransferRevokeResponseVO.Result.RetMessage,
                    issueTransferRevokeResponseVO.Result.RetCode.ToString()));
            }
            return issueTransferRevokeResponseVO;
        }
        #endregion
    }

}

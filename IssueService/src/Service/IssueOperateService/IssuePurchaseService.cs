/*
 * Submits a purchase request for the current user, either blocking or on a thread-pool thread that
 * hands the response to a callback. Both public entry points funnel into IssuePurchaseInfo. It
 * takes the logged-in user's ID and session from CommonMemoryData, copies the plan, commodity and
 * quantity from the condition, and sends the request through the "IssuePurchase" communicator held
 * by IssueMemoryData. Failures are logged and surface as a null result. A negative RetCode is
 * recorded but the response is still returned, so callers must check Result.RetCode themselves.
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
    /// 商品申购类(同步异步)
    /// </summary>
    public class IssuePurchaseService
    {
        #region 同步异步调用方法
        /// <summary>
        /// 同步调用商品申购方法
        /// </summary>
        /// <param name="condition">商品申购条件</param>
        public IssuePurchaseResponseVO IssuePurchaseBySync(IssuePurchaseConditionVO condition)
        {
            // A null condition is rejected before any work, and the caller sees null, the same
            // value returned for every other failure.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步商品申购出错，参数condition值为null");
                return null;
            }
            // Any exception from building or sending the request, for instance a user with no
            // login info, is caught here, so the synchronous caller gets null instead of an
            // exception; only the message is logged, not the stack trace.
            try
            {
                return IssuePurchaseInfo(condition);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                            string.Format("同步商品申购出错:{0}", exce.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步调用商品申购方法
        /// </summary>
        /// <param name="condition">商品申购条件</param>
        /// <param name="callback">回调方法</param>
        public void IssuePurchaseByAsync(IssuePurchaseConditionVO condition, WaitCallback callback)
        {
            // Both values are needed because the worker reads the condition and then invokes the
            // callback; if either is missing, the call is dropped after logging and the callback
            // never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步商品申购出错，参数为null");
                return;
            }
            // WaitCallback carries a single state object, so the condition and callback are packed
            // together here and unpacked in IssuePurchaseInfoState.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = condition;
            stateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssuePurchaseInfoState);
            // Returns at once; the request runs later on a pool thread, and the callback runs
            // there too, not on the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 调用底层的商品申购状态方法
        /// </summary>
        /// <param name="o">参数对象</param>
        private void IssuePurchaseInfoState(object o)
        {
            // If an exception escapes, it is logged and the callback is not invoked, so an async
            // caller gets no reply at all; a null response from IssuePurchaseInfo is still passed
            // on.
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssuePurchaseConditionVO condition = (IssuePurchaseConditionVO)stateVO.RequestCondition;
                IssuePurchaseResponseVO responseVO = IssuePurchaseInfo(condition);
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
        /// 商品申购方法
        /// </summary>
        /// <param name="condition">商品申购条件</param>
        private IssuePurchaseResponseVO IssuePurchaseInfo(IssuePurchaseConditionVO condition)
        {
            // The user comes from shared state, so a purchase can only be sent after login has
            // stored the current user.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品申购出错，用户信息为空");
                return null;
            }

            IssuePurchaseRequestVO issuePurchaseRequestVO
                = new IssuePurchaseRequestVO();
            issuePurchaseRequestVO.UserID = userInfoVO.UserID;
            issuePurchaseRequestVO.TrustPlanID = condition.TrustPlanID;
            issuePurchaseRequestVO.CommodityID = condition.CommodityID;
            issuePurchaseRequestVO.IssueQty = condition.IssueQty;
            // A null UserLogoedInfo throws here, and the wrappers catch it.
            issuePurchaseRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

            //取得结果
            IssuePurchaseResponseVO issuePurchaseResponseVO
                = (IssuePurchaseResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"]
                .GetRepsonseVOByRequestVO(issuePurchaseRequestVO);
            
            if (issuePurchaseResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    "商品申购出错，返回包为空");
                return null;
            }
            // Only negative codes count as errors, so 0 and positive codes pass through silently.
            // For RetCode -2, the log line ends with the RetMessage followed by (-2), and the
            // Result is handed to SetRetMessage under the same "IssuePurchase" key used for the
            // lookup.
            if (issuePurchaseResponseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage(
                    "IssuePurchase", issuePurchaseResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    string.Format("商品申购出错：{0}({1})",
                    issuePurchaseResponseVO.Result.RetMessage,
                    issuePurchaseResponseVO.Result.RetCode.ToString()));
            }
            return issuePurchaseResponseVO;
        }
        #endregion
    }

}

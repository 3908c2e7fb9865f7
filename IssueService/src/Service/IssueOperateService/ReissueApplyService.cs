/*
 * Submits a secondary-issue purchase application for the logged-in user over the "IssuePurchase"
 * channel, carrying the plan ID and quantity from a ReissueApplyConditionVO. The synchronous path
 * returns the response directly. The asynchronous path packs the condition and callback into a
 * WaitCallStateVO and runs the same private method on a thread-pool thread. Unlike the list
 * queries, the whole response is returned even when RetCode is negative, so callers check
 * Result.RetCode themselves.
 */
using System;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using System.Threading;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 二次发行申购
    /// </summary>
    public class ReissueApplyService
    {
        #region 同步申购区域        
        /// <summary>
        /// 同步二次发行申购
        /// </summary>
        public ReissueApplyResponseVO ReissueApplyBySync(ReissueApplyConditionVO condition)
        {
            // Null conditions are rejected before the try block. A null return from this method
            // can mean a bad argument, no current user, no response, or an exception.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步二次发行申购出错，参数condition值为null");
                return null;
            }
            
            try
            {
                return ReissueApplyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步二次发行申购出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步申购区域      
        /// <summary>
        /// 异步二次发行申购
        /// </summary>
        public void ReissueApplyByAsync(ReissueApplyConditionVO condition, WaitCallback callback)
        {
            // Both arguments are checked because the worker dereferences each. On failure the call
            // returns after logging, and the callback is never run.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步二次发行申购出错，参数为null");
                return;
            }

            // WaitCallStateVO carries two values through the single state object that
            // QueueUserWorkItem allows. The worker casts RequestCondition back to
            // ReissueApplyConditionVO.
            WaitCallStateVO param = new WaitCallStateVO();
            param.RequestCondition = condition;
            param.CallBack = callback;
            WaitCallback temp = new WaitCallback(ReissueApplyInfoState);
            ThreadPool.QueueUserWorkItem(temp, param);
        }

        /// <summary>
        /// An exception during the request is logged, and the callback is then not invoked.
        /// </summary>
        private void ReissueApplyInfoState(Object o)
        {
            try
            {
                WaitCallStateVO param = (WaitCallStateVO)o;
                ReissueApplyConditionVO condition =
                    (ReissueApplyConditionVO)param.RequestCondition;
                ReissueApplyResponseVO result = ReissueApplyInfo(condition);
                param.CallBack(result);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 二次发行申购实际操作
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private ReissueApplyResponseVO ReissueApplyInfo(ReissueApplyConditionVO condition)
        {
            UserInfoVO _user = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (_user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购出错，用户信息为空");
                return null;
            }

            ReissueApplyRequestVO requestReissueApply = new ReissueApplyRequestVO();
            requestReissueApply.UserID = _user.UserID;
            // IssuePlanID and ApplyQty are copied unchanged from the condition into the request.
            requestReissueApply.IssuePlanID = condition.IssuePlanID;
            requestReissueApply.ApplyQty = condition.ApplyQty;
            requestReissueApply.SessionID = _user.UserLogoedInfo.SessionID.ToString();
            
            ReissueApplyResponseVO responseReissueApply =
                (ReissueApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestReissueApply);
            if (responseReissueApply == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行申购出错，返回包为空");
            }
            else
            {
                // On a negative RetCode, the Result is given its message text before logging. That
                // same response, now with RetMessage set, is returned to the caller.
                if (responseReissueApply.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseReissueApply.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("二次发行申购出错：{0}({1})", responseReissueApply.Result.RetMessage, responseReissueApply.Result.RetCode.ToString()));
                }
            }
            return responseReissueApply;
        }
        #endregion
    }
}

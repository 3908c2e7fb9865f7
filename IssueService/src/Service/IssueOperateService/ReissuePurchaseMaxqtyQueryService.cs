/*
 * Sends a query carrying the current user's ID and session and an issue plan ID over the
 * "IssuePurchase" channel, and returns the typed response. It runs either on the calling thread or
 * on a pool thread that hands the response to a callback. Condition and callback travel together
 * in a WaitCallStateVO for the async path. The response comes back whole even when its RetCode is
 * negative, with RetMessage filled in, so the RetCode decides success and not whether the result
 * is null.
 */
using System;
using IssueService.VO.IssueOperateVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 最大可申购量查询
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryService
    {
        #region 同步查询区域                
        /// <summary>
        /// 同步查询最大可申购量按
        /// </summary>
        public ReissuePurchaseMaxqtyQueryResponseVO QueryReissuePurchaseMaxqtyBySync(ReissuePurchaseMaxqtyQueryConditionVO condition)
        {
            // The null check sits outside the try block, so a null condition is logged with its
            // own message and never reaches the request code.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询最大可申购量出错，参数condition值为null");
                return null;
            }
            
            try
            {
                // Failures from the channel lookup and the request call land in the catch below,
                // e.g. a KeyNotFoundException when "IssuePurchase" was never registered.
                return QueryReissuePurchaseMaxqtyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询最大可申购量出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步查询区域       
        /// <summary>
        /// 异步查询最大可申购量
        /// </summary>
        public void QueryReissuePurchaseMaxqtyByAsync(ReissuePurchaseMaxqtyQueryConditionVO condition, WaitCallback callback)
        {
            // Either argument being null stops the call here after logging, with no work queued
            // and no callback.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询最大可申购量出错，参数为null");
                return;
            }

            WaitCallStateVO param = new WaitCallStateVO();
            param.RequestCondition = condition;
            param.CallBack = callback;
            WaitCallback temp = new WaitCallback(QueryReissuePurchaseMaxqtyInfoState);
            ThreadPool.QueueUserWorkItem(temp, param);
        }

        /// <summary>
        /// Unpacks the WaitCallStateVO built above. If the query throws, only a log entry results
        /// and the callback is not called.
        /// </summary>
        private void QueryReissuePurchaseMaxqtyInfoState(Object o)
        {
            try
            {
                WaitCallStateVO param = (WaitCallStateVO)o;
                ReissuePurchaseMaxqtyQueryConditionVO condition =
                    (ReissuePurchaseMaxqtyQueryConditionVO)param.RequestCondition;
                ReissuePurchaseMaxqtyQueryResponseVO result = QueryReissuePurchaseMaxqtyInfo(condition);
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
        /// 查询最大可申购量实际操作
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private ReissuePurchaseMaxqtyQueryResponseVO QueryReissuePurchaseMaxqtyInfo(ReissuePurchaseMaxqtyQueryConditionVO condition)
        {
            UserInfoVO _user = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (_user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，用户信息为空");
                return null;
            }

            ReissuePurchaseMaxqtyQueryRequestVO requestReissueWinBill = new ReissuePurchaseMaxqtyQueryRequestVO();
            requestReissueWinBill.UserID = _user.UserID;
            // Only the plan ID is taken from the condition; the user and session come from the
            // current login.
            requestReissueWinBill.IssuePlanID = condition.IssuePlanID;
            requestReissueWinBill.SessionID = _user.UserLogoedInfo.SessionID.ToString();
            
            ReissuePurchaseMaxqtyQueryResponseVO responseReissueWinBill =
                (ReissuePurchaseMaxqtyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestReissueWinBill);
            if (responseReissueWinBill == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，返回包为空");
            }
            else
            {
                // A RetCode below zero is a failure: SetRetMessage writes the text into the same
                // Result object that is logged and returned. A RetCode of 0 or more is left
                // untouched.
                if (responseReissueWinBill.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseReissueWinBill.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("最大可申购量查询出错：{0}({1})", responseReissueWinBill.Result.RetMessage, responseReissueWinBill.Result.RetCode.ToString()));
                }                
            }
            // Returned whether RetCode is negative or not; null only when there is no current user
            // or no response.
            return responseReissueWinBill;
        }
        #endregion
    }
}

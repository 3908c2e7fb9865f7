/*
 * Submits a trust application for the current user over the "IssuePurchase" communicator and
 * returns the server's response. Quantity, bill, trust plan and warehouse are copied from the
 * caller's condition into the request, along with the user ID and session ID from
 * CommonMemoryData. The synchronous method runs the private worker directly. The asynchronous
 * method bundles condition and callback into a WaitCallStateVO and runs the same worker on the
 * thread pool. Besides a logged-in user, the worker requires IssueMemoryData to hold cached user
 * data, and returns null when either is missing.
 */
using System;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO.IssueOperateVO;
using IssueService.VO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 托管申请服务
    /// </summary>
    public class IssueTrustApplyService
    {
        #region 同步托管申请
        /// <summary>
        /// 同步托管申请
        /// </summary>
        /// <param name="condition">托管申请条件</param>
        /// <returns></returns>
        public IssueTrustApplyResponseVO IssueTrustApplyBySync(IssueTrustApplyConditionVO condition)
        {
            // Null input is logged and returned as null; the asynchronous method likewise logs and
            // stops on a null callback.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步托管申请出错，参数condition值为null");
                return null;
            }
            try
            {
                return this.IssueTrustApplyInfo(condition); ;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步托管申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步托管申请
        /// <summary>
        /// 异步托管申请
        /// </summary>
        /// <param name="condition">托管申请</param>
        /// <param name="callback"></param>
        public void IssueTrustApplyByAsync(IssueTrustApplyConditionVO condition, WaitCallback callback)
        {
            // Both arguments are checked here because the worker dereferences state.CallBack
            // without a check.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步托管申请出错，参数为null");
                return;
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;
            WaitCallback backQuery = new WaitCallback(this.IssueTrustApplyInfoState);
            ThreadPool.QueueUserWorkItem(backQuery, state);
        }

        private void IssueTrustApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                IssueTrustApplyConditionVO condition = (IssueTrustApplyConditionVO)state.RequestCondition;

                IssueTrustApplyResponseVO resVO = this.IssueTrustApplyInfo(condition);
                // If the worker throws, the exception is logged in the catch below and the
                // callback is skipped.
                state.CallBack.Invoke(resVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 发行托管申请
        /// <summary>
        /// 发行托管申请
        /// </summary>
        /// <param name="condition">托管申请</param>
        /// <returns>应答包</returns>
        private IssueTrustApplyResponseVO IssueTrustApplyInfo(IssueTrustApplyConditionVO condition)
        {
            UserInfoVO user = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请出错，用户信息为空");
                return null;
            }

            // The cached user data is only checked for presence and no field of it goes into the
            // request, but without it nothing is sent.
            UserDataVO data = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (data == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请出错，用户数据为空");
                return null;
            }

            // ApplyQty, BillID, TrustPlanID and WarehouseID are copied as given; none is
            // range-checked here.
            IssueTrustApplyRequestVO reqVO = new IssueTrustApplyRequestVO();
            reqVO.UserID = user.UserID;
            reqVO.ApplyQty = condition.ApplyQty;
            reqVO.BillID = condition.BillID;
            reqVO.TrustPlanID = condition.TrustPlanID;
            reqVO.WarehouseID = condition.WarehouseID;
            reqVO.SessionID = user.UserLogoedInfo.SessionID.ToString();

            IssueTrustApplyResponseVO resVo = (IssueTrustApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(reqVO);

            // A response with a negative RetCode is still returned; only a missing response
            // becomes null, so callers must check Result.RetCode.
            if (resVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请出错，返回包为空");
                return null;
            }
            else
            {
                // A negative code is saved under the "IssuePurchase" key, the key the purchase
                // queries also use.
                if (resVo.Result.RetCode < 0)
                {
                    //保存错误信息
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", resVo.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("托管申请出错：{0}({1})", resVo.Result.RetMessage, resVo.Result.RetCode.ToString()));
                }
            }
            return resVo;
        }
        #endregion
    }

}

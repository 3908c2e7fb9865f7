/*
 * Sends a delivery fund application for the logged-in user through the "IssueDelivery"
 * communicator, either blocking or on a thread-pool thread with a callback. Both paths call
 * IssueDeliveryFundApplyInfo, which copies the condition's string fields into the request
 * unchanged. The reply is returned as is, so a negative RetCode reaches the caller inside the
 * response; null means bad input, no user, no reply or an exception.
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
    /// 交收资金
    /// </summary>
    public class IssueDeliveryFundApplyService
    {
        public IssueDeliveryFundApplyResponseVO IssueDeliveryFundApplyBySync(IssueDeliveryFundApplyConditionVO condition)
        {
            if (null == condition)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询交收资金出错，参数condition值为null");
                return null;

            }
            // Any exception, such as a failed cast of the reply or a user without login info, is
            // logged and turned into null.
            try
            {
                return IssueDeliveryFundApplyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询交收资金出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        public void IssueDeliveryFundApplyByAsync(IssueDeliveryFundApplyConditionVO condition, WaitCallback callback)
        {
            // Either argument being null is only logged; nothing is queued and the callback never
            // runs.
            if (null == condition || null == callback)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询交收资金出错，参数为null");
                return;
            }
            WaitCallStateVO stateInfo = new WaitCallStateVO();
            stateInfo.RequestCondition = condition;
            stateInfo.CallBack = callback;
            WaitCallback threadDelegate = new WaitCallback(this.IssueDeliveryFundApplyInfoState);
            ThreadPool.QueueUserWorkItem(threadDelegate, stateInfo);
        }

        /// <summary>
        /// There is no null check here: a null o makes info.RequestCondition throw, which the catch
        /// logs, and any failure before the callback means the callback is never called.
        /// </summary>
        private void IssueDeliveryFundApplyInfoState(Object o)
        {
            try
            {
                WaitCallStateVO info = (WaitCallStateVO)o;
                IssueDeliveryFundApplyConditionVO condition = (IssueDeliveryFundApplyConditionVO)info.RequestCondition;
                IssueDeliveryFundApplyResponseVO responseVO = IssueDeliveryFundApplyInfo(condition);
                info.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private IssueDeliveryFundApplyResponseVO IssueDeliveryFundApplyInfo(IssueDeliveryFundApplyConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收资金查询出错，用户信息为空");
                return null;
            }
            IssueDeliveryFundApplyRequestVO request = new IssueDeliveryFundApplyRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = condition.CommodityID;
            request.WarehouseID = condition.WarehouseID;
            request.DeliveryQty = condition.DeliveryQty;
            request.DeliveryDate = condition.DeliveryDate;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // The communicator is looked up by the "IssueDelivery" key, and its reply is cast to
            // the expected response type; a reply of another type throws InvalidCastException.
            IssueDeliveryFundApplyResponseVO response = (IssueDeliveryFundApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(request);
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收资金查询出错，返回包为空");

            }
            else
            {
                // A negative RetCode is recorded under "IssueDelivery" with SetRetMessage and
                // logged, but the response is still returned so the caller can read its Result.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收资金查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }
            return response;
        }
    }
}

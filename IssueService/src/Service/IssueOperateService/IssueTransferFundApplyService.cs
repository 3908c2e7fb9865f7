/*
 * Requests the transfer funds for a commodity and quantity on behalf of the logged-in user,
 * sending the request over the "IssueDelivery" channel. Callers pick the blocking method or the
 * thread-pool variant; both end in IssueTransferFundApplyInfo, which adds the current user ID and
 * session to the condition's fields. For the async variant the condition and callback travel
 * together in a WaitCallStateVO. Errors are logged, and the caller sees them as a null response.
 */
using System;
using System.Threading;


using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon.VO.CommonVO;

using IssueService.VO.IssueOperateVO;

using IssueProtocol.Zenvovel;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行交收业务请求数据服务
    /// 过户资金请求查询服务
    /// </summary>
    public class IssueTransferFundApplyService
    {
        /// <summary>
        /// Gives null for a null condition, a missing user, an empty reply or any exception. A
        /// reply whose RetCode is negative is returned as is, so the caller must inspect Result to
        /// tell success from failure.
        /// </summary>
        public IssueTransferFundApplyResponseVO IssueTransferFundApplyBySync(IssueTransferFundApplyConditionVO condition)
        {
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询过户资金出错，参数condition值为null"));
                return null;
            }
            try
            {
                IssueTransferFundApplyResponseVO responseVO = this.IssueTransferFundApplyInfo(condition);
                return responseVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询过户资金出错:{0}", ex.Message.ToString()));
                return null;
            }            
        }

        /// <summary>
        /// Nothing runs on the calling thread beyond the checks; the pool worker later passes the
        /// response, or null, to callback. If either argument is null, the call is logged and
        /// dropped.
        /// </summary>
        public void IssueTransferFundApplyByAsync(IssueTransferFundApplyConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("异步查询过户资金出错，参数为null"));
                return;
            }

            WaitCallStateVO callState = new WaitCallStateVO();
            callState.RequestCondition = condition;
            callState.CallBack = callback;

            WaitCallback call = new WaitCallback(this.IssueTransferFundApplyInfoState);
            ThreadPool.QueueUserWorkItem(call, callState);
        }

        private void IssueTransferFundApplyInfoState(object o)
        {
            try
            {
                // The state object must be the WaitCallStateVO built above with an
                // IssueTransferFundApplyConditionVO inside. An exception anywhere here is logged
                // only, and the callback never fires for that request.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssueTransferFundApplyConditionVO condition = (IssueTransferFundApplyConditionVO)stateVO.RequestCondition;

                IssueTransferFundApplyResponseVO responseVO = this.IssueTransferFundApplyInfo(condition);
                stateVO.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private IssueTransferFundApplyResponseVO IssueTransferFundApplyInfo(IssueTransferFundApplyConditionVO condition)
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户资金查询出错，用户信息为空"));
                return null;
            }

            IssueTransferFundApplyRequestVO requestVO = new IssueTransferFundApplyRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.CommodityID = condition.CommodityID;
            requestVO.TransferQty = condition.TransferQty;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The cast turns the generic channel reply into the fund-apply response; a null reply
            // stays null, while a reply of another type throws and is caught by the wrappers.
            IssueTransferFundApplyResponseVO responseVO = (IssueTransferFundApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(requestVO);

            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户资金查询出错，返回包为空"));
            }
            else
            {
                // Only negative codes count as failures: they are recorded through SetRetMessage
                // for "IssueDelivery" and logged, and the response is still returned to the
                // caller.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户资金查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
            }

            return responseVO;
        }
    }
}

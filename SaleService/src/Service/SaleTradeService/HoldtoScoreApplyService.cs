/*
 * Submits a request built from a HoldNum to the "SaleTrader" communicator, synchronously or on a
 * pool thread, and returns the typed response. HoldtoScoreApplyBySync and HoldtoScoreApplyByAsync
 * both end in HoldtoScoreApplyInfo, and the async one carries the condition and callback to the
 * worker in a WaitCallStateVO. HoldtoScoreApplyInfo reads the logged-in user from CommonMemoryData
 * for UserID and SessionID, so a user must be logged in before either call. Null comes back for a
 * null condition, a missing user, a thrown exception or an empty reply. A negative RetCode is
 * logged and stored for "SaleTrader", but the response is still returned.
 */
using System;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

using SaleService.VO.SaleTradeVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;


using System.Threading;

namespace SaleService.Service.SaleTradeService
{
    public class HoldtoScoreApplyService
    {
        public HoldtoScoreApplyResponseVO HoldtoScoreApplyBySync(HoldtoScoreApplyConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步存货转积分申请出错，参数condition值为null");
                return null;
            }
            try
            {
                return HoldtoScoreApplyInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步存货转积分申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Returns right after queueing; a null condition or callback is logged and nothing is
        /// queued, so the callback never fires.
        /// </summary>
        public void HoldtoScoreApplyByAsync(HoldtoScoreApplyConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步存货转积分申请出错，参数为null");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = condition;
            stateVO.CallBack = callback;
            WaitCallback callBack = new WaitCallback(HoldtoScoreApplyInfoState);
            ThreadPool.QueueUserWorkItem(callBack, stateVO);
        }
        private void HoldtoScoreApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                HoldtoScoreApplyConditionVO condition = (HoldtoScoreApplyConditionVO)stateVO.RequestCondition;
                HoldtoScoreApplyResponseVO info = HoldtoScoreApplyInfo(condition);
                // The callback receives the response or null; an exception in the cast or the
                // request is logged and the callback is not called.
                stateVO.CallBack.Invoke(info);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        private HoldtoScoreApplyResponseVO HoldtoScoreApplyInfo(HoldtoScoreApplyConditionVO condition)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("存货转积分申请出错，用户信息为空");
                return null;
            }
            HoldtoScoreApplyRequestVO requestVO = new HoldtoScoreApplyRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            // HoldNum is passed from the condition as is; the condition class starts it as an
            // empty string rather than null.
            requestVO.HoldNum = condition.HoldNum;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            HoldtoScoreApplyResponseVO responseVO = (HoldtoScoreApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(requestVO);
            if (responseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("存货转积分申请出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0L)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", responseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("存货转积分申请出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            return responseVO;
        }
    }
}

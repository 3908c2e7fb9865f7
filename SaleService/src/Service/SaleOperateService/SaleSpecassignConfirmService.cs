/*
 * Sends a confirmation request for one batch, identified by the condition's UploadID, over the
 * "SalePurchase" communicator, either blocking or on the thread pool. Both public entry points end
 * in SpecassignConfirmInfo. It reads the logged-in user from CommonMemoryData, builds the request
 * from that user's ID and session, and returns the typed response. The async path wraps the
 * condition and the caller's callback in a WaitCallStateVO and unpacks both on a pool thread.
 * Failures come back as null plus a log entry, while a response with a negative RetCode is still
 * returned after its result is stored for "SalePurchase".
 */
using System;


using SaleService.VO.SaleOperateVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;


using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

using System.Threading;

namespace SaleService.Service.SaleOperateService
{
    public class SaleSpecassignConfirmService
    {
        /// <summary>
        /// Returns null when condition is null or when the request throws; the exception message
        /// goes only to the log.
        /// </summary>
        public SaleSpecassignConfirmResponseVO SpecassignConfirmBySync(SpecassignConfirmConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步定向配售确认出错，参数condition值为null");
                return null;
            }
            try
            {
                return SpecassignConfirmInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步定向配售确认出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        public void SpecassignConfirmByAsync(SpecassignConfirmConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步定向配货确认出错，参数为null");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = condition;
            stateVO.CallBack = callback;
            // The pool thread later runs SpecassignConfirmInfoState with stateVO as its argument,
            // so this method returns before the request is sent.
            WaitCallback callBack = new WaitCallback(SpecassignConfirmInfoState);
            ThreadPool.QueueUserWorkItem(callBack, stateVO);
        }
        private void SpecassignConfirmInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                SpecassignConfirmConditionVO condition = (SpecassignConfirmConditionVO)stateVO.RequestCondition;
                SaleSpecassignConfirmResponseVO info = SpecassignConfirmInfo(condition);
                // The caller's callback receives the response, which may be null; if the casts or
                // the request throw, it is not invoked and only the message is logged.
                stateVO.CallBack.Invoke(info);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        private SaleSpecassignConfirmResponseVO SpecassignConfirmInfo(SpecassignConfirmConditionVO condition)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("定向配货确认出错，用户信息为空");
                return null;
            }
            SaleSpecassignConfirmRequestVO requestVO = new SaleSpecassignConfirmRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.UploadID = condition.UploadID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();
            SaleSpecassignConfirmResponseVO responseVO = (SaleSpecassignConfirmResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(requestVO);
            if (responseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("定向配货确认出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0L)
            {
                // A negative RetCode, e.g. -1, stores the result under "SalePurchase" and logs it,
                // but responseVO is still returned, so the caller must check Result.RetCode
                // itself.
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", responseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("定向配货确认出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            return responseVO;
        }
    }
}

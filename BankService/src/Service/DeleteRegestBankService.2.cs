/*
 * Sends a bank-contract cancellation request for the current logged-in user, either on the calling
 * thread or on a thread-pool thread that hands the response to a callback. Both paths end in
 * DeleteRegestBank. It builds the request from the condition's bank ID and passwords, plus the
 * user ID and session ID held by CommonMemoryData, and sends it through
 * BankMemoryData.BankCommunicate. The synchronous wrapper turns any exception into a log entry and
 * an empty response. A null response or a negative result code is logged and returned to the
 * caller unchanged.
 */
namespace BankService.Service
{
    using System;
    using System.Threading;
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using BankProtocol.Zenvovel.VO.BankRequestVO;
    using BankProtocol.Zenvovel.VO.BankResponseVO;
    using BankService.Enum;
    using BankService.VO;
    using CommunicateInterface.Zenvovel.Interface;
    using CommunicateInterface.Zenvovel.VO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using SYSCommon;
    using SYSCommon.Library;
    using SYSCommon.VO;
    using SYSCommon.VO.CommonVO;

    public class DeleteRegestBankService
    {
        public DeleteRegestBankResponseVO DeleteRegestBankBySync(DeleteRegestBankConditionVO deleteRegestBankConditionVO)
        {
            if (deleteRegestBankConditionVO == null)
            {
                throw new ArgumentException("同步执行解约出错，参数deleteRegestBankConditionVO值为空");
            }
            try
            {
                // A null return here is passed straight through, so callers can receive null as
                // well as an empty response.
                DeleteRegestBankResponseVO response = DeleteRegestBank(deleteRegestBankConditionVO);

                return response;
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new DeleteRegestBankResponseVO();
            }
        }

        public void DeleteRegestBankByAsync(DeleteRegestBankConditionVO deleteRegestBankConditionVO, WaitCallback callback)
        {
            if (deleteRegestBankConditionVO == null)
            {
                throw new ArgumentException("异步执行解约出错，参数deleteRegestBankConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步执行解约出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = deleteRegestBankConditionVO;

            // The worker goes through DeleteRegestBankBySync, so an exception inside the request
            // itself never reaches the thread pool.
            WaitCallback waitCallback = new WaitCallback(DeleteRegestBankState);

            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// Runs on a thread-pool thread; exceptions are logged and swallowed, and the callback
        /// gets an empty response when the request fails.
        /// </summary>
        private void DeleteRegestBankState(object o)
        {
            // The async entry always queues a non-null state object, so this check only matters
            // for other callers.
            if (o == null)
            {
                throw new ArgumentException("执行解约出错，参数为空");
            }
            try
            {
                // If the state or its RequestCondition has another type, the casts throw
                // InvalidCastException; that is logged below and the callback is not invoked.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                DeleteRegestBankConditionVO deleteRegestBankConditionVO = (DeleteRegestBankConditionVO)waitCallState.RequestCondition;
                DeleteRegestBankResponseVO response = DeleteRegestBankBySync(deleteRegestBankConditionVO);
                // An exception thrown by the callback itself is also caught below and only logged.
                waitCallState.CallBack(response);
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        private DeleteRegestBankResponseVO DeleteRegestBank(DeleteRegestBankConditionVO deleteRegestBankConditionVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("执行解约出错，用户信息为空");
            }

            DeleteRegestBankRequestVO request = new DeleteRegestBankRequestVO();
            request.UserID = userInfoVO.UserID;
            request.BankPassword = deleteRegestBankConditionVO.BankPassword;
            request.FundPassword = deleteRegestBankConditionVO.FundPassword;
            request.BankID = deleteRegestBankConditionVO.BankID;
            // UserLogoedInfo is dereferenced without a check, so a user record without login info
            // ends in an exception that the synchronous wrapper logs.
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            DeleteRegestBankResponseVO response = BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(request) as DeleteRegestBankResponseVO;
            if (response == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("执行解约出错，返回包为空");
                return response;
            }

            // A negative code, e.g. -3, is looked up as the string "-3" and the message is
            // overwritten before logging. Zero and positive codes come back unchanged, so callers
            // must inspect RetCode themselves.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error(string.Format("执行解约出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
                return response;
            }

            return response;
        }
    }
}

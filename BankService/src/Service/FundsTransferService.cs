/*
 * Moves money between two fund pools for the current user, either blocking or on a thread-pool
 * thread with a callback. Both public methods reject a null condition up front. The private
 * transfer copies the fund password and the in and out pool numbers as strings and parses the
 * amount text to a double. It adds the user ID and session ID from the shared current-user record,
 * sends the request through BankMemoryData's communicator, and rewrites and logs the message of a
 * negative return code. The sync method returns a logged empty response on any exception, and the
 * async worker calls the transfer directly and handles its own failures.
 */
using System;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using CommunicateInterface.Zenvovel.Library;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankProtocol.Zenvovel.VO.BankRequestVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface;
using BankService.VO;

using System.Threading;
using SYSCommon.Library;

namespace BankService.Service
{
    /// <summary>
    /// 资金池转账操作
    /// </summary>
    public class FundsTransferService
    {
        /// <summary>
        /// 资金池转账操作的同步操作
        /// </summary>
        /// <param name="fundsTransferConditionVO">资金池转账操作的条件</param>
        /// <returns>资金池转账操作的应答包</returns>
        public FundsTransferResponseVO FundsTransferBySync(FundsTransferConditionVO fundsTransferConditionVO)
        {
            if (fundsTransferConditionVO == null)
            {
                throw new ArgumentException("同步资金划转出错，参数fundsTransferConditionVO值为空");
            }
            try
            {
                FundsTransferResponseVO resVO =  FundsTransfer(fundsTransferConditionVO);
                return resVO;
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());
                return new FundsTransferResponseVO();
            }
        }

        /// <summary>
        /// 资金池转账操作的异步操作
        /// </summary>
        /// <param name="fundsTransferConditionVO">资金池转账操作的条件</param>
        /// <param name="callback">回调方法</param>
        public void FundsTransferByAsync(FundsTransferConditionVO fundsTransferConditionVO, WaitCallback callback)
        {
            if (fundsTransferConditionVO == null)
            {
                throw new ArgumentException("异步资金划转出错，参数fundsTransferConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步资金划转出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = fundsTransferConditionVO;            

            WaitCallback waitCallCallback = new WaitCallback(FundsTransferState);
            ThreadPool.QueueUserWorkItem(waitCallCallback, waitCallState);
        }
        private void FundsTransferState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步资金划转出错，参数为空");
            }
            // A state of another type becomes null here; the following access throws inside the
            // try, and the catch's null checks keep it from calling back.
            WaitCallStateVO waitCallState = o as WaitCallStateVO;
            // Flipped just before the callback so an exception from the callback is only logged,
            // never answered with a second, empty response.
            bool callbackInvoked = false;
            try
            {
                FundsTransferConditionVO fundsTransferConditionVO = (FundsTransferConditionVO)waitCallState.RequestCondition;
                FundsTransferResponseVO resVO = FundsTransfer(fundsTransferConditionVO);
                // The callback runs on the pool thread; if the transfer throws it gets an empty response.
                callbackInvoked = true;
                waitCallState.CallBack(resVO);
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());            
                if (!callbackInvoked && waitCallState != null && waitCallState.CallBack != null)
                {
                    waitCallState.CallBack(new FundsTransferResponseVO());
                }
            }
        }

        /// <summary>
        ///  资金池转账操作的操作
        /// </summary>
        /// <param name="fundsTransferReqVO">资金池转账操作的条件</param>
        /// <returns>资金池转账操作的应答包</returns>
        private FundsTransferResponseVO FundsTransfer(FundsTransferConditionVO fundsTransferReqVO)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("资金划转出错，用户信息为空");
            }

            FundsTransferRequestVO requestVO = new FundsTransferRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            requestVO.FundPassword = fundsTransferReqVO.FundPassword;
            requestVO.InFundspoolNumber = fundsTransferReqVO.InFundspoolNumber.ToString();
            requestVO.OutFundspoolNumber = fundsTransferReqVO.OutFundspoolNumber.ToString();
            // The amount is parsed with the current culture: "100.50" gives 100.5 where a dot is
            // the decimal separator. Null or non-numeric text throws and ends as an empty response
            // when called sync, or as an empty-response callback when called async.
            requestVO.TransferMoney = double.Parse(fundsTransferReqVO.TransferMoney);

            FundsTransferResponseVO resVO = (FundsTransferResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO((RequestVO)requestVO);
            if (resVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("资金划转出错，返回包为空");                
            }
            else
            {
                // Negative codes only: RetCode -7 gets the text looked up for "-7"; a code of 0 or
                // above returns the reply unchanged.
                if (resVO.Result.RetCode < 0)
                {                    
                    resVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(resVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("资金划转出错:{0}({1})", resVO.Result.RetMessage.ToString(), resVO.Result.RetCode.ToString()));
                    return resVO;
                }                
            }
            return resVO;
        }
    }
}

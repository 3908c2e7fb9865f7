/*
 * Sends an out-funds request for the current user, either blocking or on a thread-pool thread with
 * a callback. The request carries the amount, bank ID, bank password, fund pool number and fund
 * password from the caller's condition. Both public methods reject a null condition. The private
 * method parses the amount to a double, adds the user ID and session ID from the shared
 * current-user record, and sends through BankMemoryData's communicator, treating any nonzero
 * return code as a failure to log. The sync method returns a logged empty response on exceptions,
 * and the async worker goes through the sync method.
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
    /// 出金操作
    /// </summary>
    public class OutFundsService
    {
        /// <summary>
        /// 出金操作的同步操作
        /// </summary>
        /// <param name="outFundsConditionVO">出金操作的条件</param>
        /// <returns>出金操作的应答包</returns>
        public OutFundsResponseVO OutFundsBySync(OutFundsConditionVO outFundsConditionVO)
        {
            if (outFundsConditionVO == null)
            {
                throw new ArgumentException("同步出金操作出错，参数outFundsConditionVO值为空");
            }
            try
            {
                OutFundsResponseVO resVO =  OutFunds(outFundsConditionVO);
                return resVO;
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());
                return new OutFundsResponseVO();
            }
        }

        /// <summary>
        /// 出金操作的异步操作
        /// </summary>
        /// <param name="outFundsConditionVO">出金操作的条件</param>
        /// <param name="callback">回调方法</param>
        public void OutFundsByAsync(OutFundsConditionVO outFundsConditionVO, WaitCallback callback)
        {
            if (outFundsConditionVO == null)
            {
                throw new ArgumentException("异步出金操作出错，参数outFundsConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步出金操作出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = outFundsConditionVO;            

            WaitCallback waitCallCallback = new WaitCallback(OutFundsState);
            ThreadPool.QueueUserWorkItem(waitCallCallback, waitCallState);
        }
        private void OutFundsState(object o)
        {
            // The null-state throw is outside the try and not logged; the async method always
            // passes a new state.
            if (o == null)
            {
                throw new ArgumentException("异步出金操作出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                OutFundsConditionVO outFundsConditionVO = (OutFundsConditionVO)waitCallState.RequestCondition;
                // Going through the sync method means failures of the request itself are caught
                // there. This catch only sees a bad cast of the state or condition, or an
                // exception from the callback, and then no callback is made.
                OutFundsResponseVO resVO = OutFundsBySync(outFundsConditionVO);
                // The callback runs on the pool thread; if OutFunds throws it gets an empty response.
                waitCallState.CallBack(resVO);
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());            
            }
        }

        /// <summary>
        ///  出金操作的操作
        /// </summary>
        /// <param name="outFundsReqVO">出金操作的条件</param>
        /// <returns>出金操作的应答包</returns>
        private OutFundsResponseVO OutFunds(OutFundsConditionVO outFundsReqVO)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("出金操作出错，用户信息为空");
            }

            OutFundsRequestVO requestVO = new OutFundsRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            // Culture-dependent parse: "250" gives 250.0; null or non-numeric text throws and the
            // sync wrapper returns an empty response.
            requestVO.AmountMoney = double.Parse(outFundsReqVO.AmountMoney);
            requestVO.BankID = outFundsReqVO.BankID;
            requestVO.BankPassword = outFundsReqVO.BankPassword;
            requestVO.FundspoolNumber = outFundsReqVO.FundspoolNumber;
            requestVO.FundPassword = outFundsReqVO.FundPassword;

            OutFundsResponseVO resVO = (OutFundsResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO((RequestVO)requestVO);
            if (resVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("出金操作出错，返回包为空");                
            }
            else
            {
                // Unlike the other services, any nonzero code is a failure here, so RetCode 3 as
                // well as -3 gets a looked-up message and a log entry; only 0 passes untouched.
                if (resVO.Result.RetCode != 0)
                {
                    resVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(resVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("出金操作出错:{0}({1})", resVO.Result.RetMessage.ToString(), resVO.Result.RetCode.ToString()));
                    return resVO;
                }                
            }
            return resVO;
        }
    }
}

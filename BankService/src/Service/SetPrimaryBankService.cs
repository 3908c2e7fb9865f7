/*
 * Sets the primary bank for the current user, either blocking or on a thread-pool thread with a
 * callback. It sends the caller's bank ID with the user ID and session ID from the shared
 * current-user record through BankMemoryData's communicator. Neither public method checks the
 * condition for null. A negative return code is logged using the server's own message, which is
 * not replaced by a looked-up one. The sync method turns any exception into a logged empty
 * response, and the async worker goes through the sync method before calling back.
 */
using System;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using CommunicateInterface.Zenvovel.Library;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankProtocol.Zenvovel.VO.BankRequestVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface;

using System.Threading;
using SYSCommon.Library;
using BankService.VO;

namespace BankService.Service
{
    /// <summary>
    /// 设置主银行
    /// </summary>
    public class SetPrimaryBankService
    {
        /// <summary>
        /// 设置主银行的同步操作
        /// </summary>
        /// <returns>设置主银行的应答包</returns>
        public SetPrimaryBankResponseVO SetPrimaryBankBySync(SetPrimaryBankConditionVO condition)
        {
            // A null condition gets past this point and fails when its BankID is read, after the
            // current-user check, so it too ends as an empty response.
            try
            {
                SetPrimaryBankResponseVO resVO = SetPrimaryBank(condition);
                return resVO;
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());
                return new SetPrimaryBankResponseVO();
            }
        }

        /// <summary>
        /// 设置主银行的异步操作
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void SetPrimaryBankByAsync(SetPrimaryBankConditionVO condition, WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步设置主银行出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            // Condition is not checked for null here; a null condition only fails later on the
            // pool thread, where it is logged and the callback gets an empty response.
            waitCallState.RequestCondition = condition;            

            WaitCallback waitCallCallback = new WaitCallback(SetPrimaryBankState);
            ThreadPool.QueueUserWorkItem(waitCallCallback, waitCallState);
        }
        private void SetPrimaryBankState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步设置主银行出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                SetPrimaryBankConditionVO setPrimaryBankReqVO = (SetPrimaryBankConditionVO)waitCallState.RequestCondition;
                // Failures of the request are caught inside the sync method, so this catch only
                // sees a bad state cast or an exception from the callback, in which case nothing
                // is called back.
                SetPrimaryBankResponseVO resVO = SetPrimaryBankBySync(setPrimaryBankReqVO);
                // The callback runs on the pool thread; if the query throws it gets an empty response.
                waitCallState.CallBack(resVO);
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());            
            }
        }

        /// <summary>
        /// 设置主银行的操作
        /// </summary>
        /// <param name="setPrimaryBankReqVO">设置主银行的条件</param>
        /// <returns>设置主银行的应答包</returns>
        private SetPrimaryBankResponseVO SetPrimaryBank(SetPrimaryBankConditionVO setPrimaryBankReqVO)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("设置主银行出错，用户信息为空");
            }
 
            SetPrimaryBankRequestVO requestVO = new SetPrimaryBankRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            requestVO.BankID = setPrimaryBankReqVO.BankID;

            // The explicit cast throws on a reply of another type; a null reply passes, is logged
            // below, then returned as null.
            SetPrimaryBankResponseVO resVO = (SetPrimaryBankResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO((RequestVO)requestVO);
            if (resVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("设置主银行出错，返回包为空");                
            }
            else
            {        
                // Negative codes are only logged; RetMessage stays as the server sent it, and the
                // reply is returned whatever the code.
                if (resVO.Result.RetCode < 0)
                {
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("设置主银行出错:{0}({1})", resVO.Result.RetMessage.ToString(), resVO.Result.RetCode.ToString()));
                }                
            }
            return resVO;
        }

    }
}

/*
 * Fetches account information for the current user, either blocking or on a thread-pool thread
 * that reports through a callback. The private query takes the user ID and session ID from the
 * shared current-user record and sends the request through BankMemoryData's communicator. For a
 * negative return code it swaps in a looked-up message and logs it. The sync method turns any
 * exception into a logged empty response. The async worker calls the sync method and hands its
 * result to the caller's callback.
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

namespace BankService.Service
{
    /// <summary>
    /// 账户信息查询
    /// </summary>
    public class AccountInfoQueryService
    {
        /// <summary>
        /// 账户信息查询的同步操作
        /// </summary>
        /// <returns>账户信息查询的应答包</returns>
        public AccountInfoQueryResponseVO AccountInfoQueryBySync()
        {
            // Exceptions from the query end here as a new empty response, such as a missing
            // current user or a reply that fails the cast. A null reply is not an exception and is
            // returned as null.
            try
            {
                AccountInfoQueryResponseVO resVO = AccountInfoQuery();
                return resVO;
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());
                return new AccountInfoQueryResponseVO();
            }
        }

        /// <summary>
        /// 账户信息查询的异步操作
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void AccountInfoQueryByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步账户信息查询出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;

            WaitCallback waitCallCallback = new WaitCallback(AccountInfoQueryState);
            ThreadPool.QueueUserWorkItem(waitCallCallback, waitCallState);
        }
        private void AccountInfoQueryState(object o)
        {
            // This throw sits outside the try, so it is not logged; the async method always queues
            // a new, non-null state.
            if (o == null)
            {
                throw new ArgumentException("异步账户信息查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                AccountInfoQueryResponseVO resVO = AccountInfoQueryBySync();
                // If the query throws, the failure is logged and the callback gets an empty response.
                waitCallState.CallBack(resVO);
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());            
            }
        }

        /// <summary>
        /// 账户信息查询
        /// </summary>
        /// <returns>账户信息查询的应答包</returns>
        private AccountInfoQueryResponseVO AccountInfoQuery()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("账户信息查询出错，用户信息为空");
            }
 
            AccountInfoQueryRequestVO requestVO = new AccountInfoQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            AccountInfoQueryResponseVO resVO = (AccountInfoQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO((RequestVO)requestVO);
            if (resVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("账户信息查询出错，返回包为空");                
            }
            else
            {
                // Only negative codes count as failures: RetCode -2 gets the message looked up for
                // the string "-2", while 0 or a positive code keeps the server's message.
                if (resVO.Result.RetCode < 0)
                {
                    resVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(resVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("账户信息查询出错:{0}({1})", resVO.Result.RetMessage.ToString(), resVO.Result.RetCode.ToString()));
                    return resVO;
                }                
            }
            return resVO;
        }
    }
}

/*
 * Asks the server for its current system time on behalf of the current user, either blocking or on
 * a thread-pool thread with a callback. The private query sends the user ID and session ID from
 * the shared current-user record through BankMemoryData's communicator. For a negative return code
 * it swaps in a looked-up message and logs it. The sync method logs any exception and returns an
 * empty response. The async worker calls the sync method and passes the result to the caller's
 * callback.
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
    /// 当前系统时间查询
    /// </summary>
    public class SystimeQueryService
    {
        /// <summary>
        /// 当前系统时间查询的同步操作
        /// </summary>
        /// <returns>当前系统时间的应答包</returns>
        public SystimeQueryResponseVO SystimeQueryBySync()
        {
            // A missing current user, a null UserLogoedInfo or a reply of the wrong type all throw
            // and end here as a new empty response; a null reply is returned as null.
            try
            {
                SystimeQueryResponseVO resVO = SystimeQuery();
                return resVO;
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());
                return new SystimeQueryResponseVO();
            }
        }

        /// <summary>
        /// 当前系统时间查询的异步操作
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void SystimeQueryByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步时间查询出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;

            WaitCallback waitCallCallback = new WaitCallback(SystimeQueryState);
            ThreadPool.QueueUserWorkItem(waitCallCallback, waitCallState);
        }
        private void SystimeQueryState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步时间查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // Since the sync method catches the query's exceptions, this try only guards the
                // cast and the callback; if the callback throws, it is logged and not called
                // again.
                SystimeQueryResponseVO resVO = SystimeQueryBySync();
                // If the query throws, the error is logged and the callback gets an empty response.
                waitCallState.CallBack(resVO);
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());            
            }
        }

        /// <summary>
        /// 当前系统时间查询
        /// </summary>
        /// <returns>当前系统时间的应答包</returns>
        private SystimeQueryResponseVO SystimeQuery()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("时间查询出错，用户信息为空");
            }

            SystimeQueryRequestVO requestVO = new SystimeQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            SystimeQueryResponseVO resVO = (SystimeQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO((RequestVO)requestVO);
            if (resVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("时间查询出错，返回包为空");                
            }
            else
            {
                // Only negative codes are rewritten: RetCode -5 takes the message looked up for
                // "-5".
                if (resVO.Result.RetCode < 0)
                {
                    resVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(resVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("时间查询出错:{0}({1})", resVO.Result.RetMessage.ToString(), resVO.Result.RetCode.ToString()));
                    return resVO;
                }                
            }
            return resVO;
        }
    }
}

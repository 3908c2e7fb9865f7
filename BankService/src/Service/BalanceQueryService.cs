/*
 * Queries a bank balance for the current user with a caller-supplied bank ID, bank password and
 * fund password, either blocking or on a thread-pool thread with a callback. Both public methods
 * reject a null condition before any work. The private query merges the condition with the user ID
 * and session ID from the shared current-user record. It sends the request through
 * BankMemoryData's communicator and rewrites the message of a negative return code. The sync
 * method returns a logged empty response on any exception, while the async worker calls the
 * private query directly and handles failures itself.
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
    /// 查询余额
    /// </summary>
    public class BalanceQueryService
    {
        /// <summary>
        /// 查询余额的同步操作
        /// </summary>
        /// <param name="balanceQueryConditionVO">余额查询的条件</param>
        /// <returns>余额查询的应答包</returns>
        public BalanceQueryResponseVO QueryBalanceBySync(BalanceQueryConditionVO balanceQueryConditionVO)
        {
            if (balanceQueryConditionVO == null)
            {
                throw new ArgumentException("同步查询余额出错，参数balanceQueryConditionVO值为空");
            }
            try
            {
                // A null reply from the query is returned as is, so callers can see null as well
                // as an empty response.
                BalanceQueryResponseVO resVO =  QueryBalance(balanceQueryConditionVO);
                return resVO;
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());
                return new BalanceQueryResponseVO();
            }
        }

        /// <summary>
        /// 查询余额的异步操作
        /// </summary>
        /// <param name="balanceQueryConditionVO">余额查询的条件</param>
        /// <param name="callback">回调方法</param>
        public void QueryBalanceByAsync(BalanceQueryConditionVO balanceQueryConditionVO, WaitCallback callback)
        {
            if (balanceQueryConditionVO == null)
            {
                throw new ArgumentException("异步查询余额出错，参数balanceQueryConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询余额出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = balanceQueryConditionVO;            

            WaitCallback waitCallCallback = new WaitCallback(QueryBalanceState);
            ThreadPool.QueueUserWorkItem(waitCallCallback, waitCallState);
        }
        private void QueryBalanceState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询余额出错，参数为空");
            }
            // With as, a state of another type yields null; the next access then throws inside the
            // try, and the null check in the catch stops a callback call.
            WaitCallStateVO waitCallState = o as WaitCallStateVO;
            // Set just before the callback runs, so an exception thrown by the callback itself is
            // logged but does not trigger a second callback with an empty response.
            bool callbackInvoked = false;
            try
            {
                BalanceQueryConditionVO balanceQueryConditionVO = (BalanceQueryConditionVO)waitCallState.RequestCondition;
                BalanceQueryResponseVO resVO = QueryBalance(balanceQueryConditionVO);
                // On an exception in the query the error is logged and the callback receives an empty response.
                callbackInvoked = true;
                waitCallState.CallBack(resVO);
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());            
                if (!callbackInvoked && waitCallState != null && waitCallState.CallBack != null)
                {
                    waitCallState.CallBack(new BalanceQueryResponseVO());
                }
            }
        }

        /// <summary>
        ///  查询余额的操作
        /// </summary>
        /// <param name="balanceReqVO">余额查询的条件</param>
        /// <returns>余额查询的应答包</returns>
        private BalanceQueryResponseVO QueryBalance(BalanceQueryConditionVO balanceReqVO)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("查询余额出错，用户信息为空");
            }
 
            BalanceQueryRequestVO requestVO = new BalanceQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.BankID = balanceReqVO.BankID;
            requestVO.BankPassword= balanceReqVO.BankPassword;
            requestVO.FundPassword = balanceReqVO.FundPassword;
            // A null UserLogoedInfo throws here; the sync caller turns that into an empty
            // response, the async worker into an empty-response callback.
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            BalanceQueryResponseVO resVO = (BalanceQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO((RequestVO)requestVO);
            if (resVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询余额出错，返回包为空");                
            }
            else
            {         
                // Negative codes only: for RetCode -1 the message becomes the text looked up for
                // "-1" and is logged with the code; non-negative codes pass through untouched.
                if (resVO.Result.RetCode < 0)
                {
                    resVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(resVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询余额出错:{0}({1})", resVO.Result.RetMessage.ToString(), resVO.Result.RetCode.ToString()));
                    return resVO;
                }                
            }
            return resVO;
        }

    }
}

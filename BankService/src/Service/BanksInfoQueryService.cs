/*
 * Fetches bank information for the current user, either blocking or on a thread-pool thread with a
 * callback. The private query builds a request from the user ID and session ID in the shared
 * current-user record and sends it through BankMemoryData's communicator. It replaces the message
 * of a negative return code with a looked-up one before logging it. The sync method logs any
 * exception and returns an empty response. The async worker calls the private query itself and
 * catches its own failures.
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
    /// 银行信息查询
    /// </summary>
    public class BanksInfoQueryService
    {
        /// <summary>
        /// 银行信息查询的同步操作
        /// </summary>
        /// <returns>银行信息查询的应答包</returns>
        public BanksInfoQueryResponseVO QueryBanksInfoBySync()
        {
            try
            {
                BanksInfoQueryResponseVO resVO = QueryBanksInfo();
                return resVO;
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());
                return new BanksInfoQueryResponseVO();
            }
        }

        /// <summary>
        /// 银行信息查询的异步操作
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QueryBanksInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步查询银行信息出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;

            WaitCallback waitCallCallback = new WaitCallback(QueryBanksInfoState);
            ThreadPool.QueueUserWorkItem(waitCallCallback, waitCallState);
        }
        private void QueryBanksInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询银行信息出错，参数为空");
            }
            // This cast runs before the try, so a state of another type throws here without being
            // logged.
            WaitCallStateVO waitCallState = (WaitCallStateVO)o;
            // Set after the query but before the callback, so a callback that throws is logged
            // without being called a second time.
            bool queried = false;
            try
            {
                BanksInfoQueryResponseVO resVO = QueryBanksInfo();
                queried = true;
                // If the query throws, the failure is logged and the callback receives an empty
                // response, as the sync call returns, so a waiting caller is still told.
                waitCallState.CallBack(resVO);
            }
            catch (Exception exc)
            {
                BankMemoryData.GetInstance().BankLogger.Error(exc.Message.ToString());            
                if (!queried)
                {
                    waitCallState.CallBack(new BanksInfoQueryResponseVO());
                }
            }
        }

        /// <summary>
        /// 银行信息查询的操作
        /// </summary>
        /// <returns>银行信息查询的应答包</returns>
        private BanksInfoQueryResponseVO QueryBanksInfo()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("查询银行信息出错，用户信息为空");
            }

            BanksInfoQueryRequestVO requestVO = new BanksInfoQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            // The explicit cast throws if the communicator returns another response type; a null
            // reply passes the cast, is logged below, then returned as null.
            BanksInfoQueryResponseVO resVO = (BanksInfoQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO((RequestVO)requestVO);
            if (resVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询银行信息出错，返回包为空");                
            }
            else
            {
                // Only negative codes are failures; RetCode -4 takes the message looked up for
                // "-4", while 0 keeps the server's text.
                if (resVO.Result.RetCode < 0)
                {
                    resVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(resVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询银行信息出错:{0}({1})", resVO.Result.RetMessage.ToString(), resVO.Result.RetCode.ToString()));
                    return resVO;
                }                
            }
            return resVO;
        }
    }
}

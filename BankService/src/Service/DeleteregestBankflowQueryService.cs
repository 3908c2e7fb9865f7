/*
 * Queries the current user's account-release records for a date range, either blocking or through
 * a thread-pool callback. Both entries reject a null condition VO. DeleteregestBankQuery builds
 * the request from the condition's dates and the user and session in CommonMemoryData, then sends
 * it through BankMemoryData.BankCommunicate. The sync entry turns exceptions into an empty
 * response. The async worker calls the query directly, tracks whether the callback ran and falls
 * back to an empty response when a failure happens before it.
 */
using System;

using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BankService.VO;

namespace BankService.Service
{
    public class DeleteregestBankflowQueryService
    {
        #region DeleteregestBankflowQuery
        /// <summary>
        /// 查询账号解挂流水信息(同步)
        /// </summary>
        /// <param name="deleteregestBankflowQueryCVO">查询账号解挂流水信息条件VO</param>
        /// <exception cref="ArgumentException"/>
        /// <returns>账号解挂流水信息查询响应VO</returns>
        public DeleteregestBankflowQueryResponseVO DeleteregestBankQueryBySync(DeleteregestBankflowQueryConditionVO deleteregestBankflowQueryCVO)
        {
            // Rejected outside the try, so the ArgumentException reaches the caller rather than
            // becoming an empty response.
            if (deleteregestBankflowQueryCVO == null)
            {
                throw new ArgumentException("同步查询账号解挂流水出错，参数deleteregestBankflowQueryCVO值为空");
            }
            try
            {
                DeleteregestBankflowQueryResponseVO deleteregestBankflowQueryRspVO = DeleteregestBankQuery(deleteregestBankflowQueryCVO);

                return deleteregestBankflowQueryRspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Reached for a missing user or a reply of the wrong type; a null reply is
                // returned unchanged as null.
                return new DeleteregestBankflowQueryResponseVO();
            }
        }

        /// <summary>
        /// 查询账号解挂流水信息(异步)
        /// </summary>
        /// <param name="deleteregestBankflowQConditionVO">查询账号解挂流水信息条件VO</param>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void DeleteregestBankQueryByAsync(DeleteregestBankflowQueryConditionVO deleteregestBankflowQConditionVO, WaitCallback callback)
        {
            // Validated on the caller's thread so argument errors surface synchronously, before
            // any work is queued.
            if (deleteregestBankflowQConditionVO == null)
            {
                throw new ArgumentException("异步查询账号解挂出错，参数bankfundsQueryConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询账号解挂出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // The condition is carried as RequestCondition and cast back in
            // DeleteregestBankQueryState.
            waitCallStateVO.RequestCondition = deleteregestBankflowQConditionVO;

            WaitCallback waitCallback = new WaitCallback(DeleteregestBankQueryState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// 查询账号解挂流水信息(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void DeleteregestBankQueryState(Object o)
        {
            // Not inside the try, so an exception here is not logged by this method; the Async
            // method always passes a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("异步查询账号解挂出错，参数为空");
            }
            // Set just before the callback so that an exception thrown by the callback itself is
            // logged without the callback being called again with an empty response.
            bool callbackInvoked = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The stored condition must be a DeleteregestBankflowQueryConditionVO, or the cast
                // throws and the callback receives an empty response.
                DeleteregestBankflowQueryConditionVO bankfundsQueryConditionVO = (DeleteregestBankflowQueryConditionVO)waitCallStateVO.RequestCondition;

                // Called directly instead of through the sync wrapper, so its exceptions reach the
                // catch below and trigger the fallback.
                DeleteregestBankflowQueryResponseVO deleteregestBankflowQueryRspVO = DeleteregestBankQuery(bankfundsQueryConditionVO);

                callbackInvoked = true;
                waitCallStateVO.CallBack(deleteregestBankflowQueryRspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // The as operator yields null when o is not a WaitCallStateVO, so if the first
                // cast failed there is no callback to reach and only the log entry remains.
                WaitCallStateVO failedStateVO = o as WaitCallStateVO;
                if (!callbackInvoked && failedStateVO != null && failedStateVO.CallBack != null)
                {
                    failedStateVO.CallBack(new DeleteregestBankflowQueryResponseVO());
                }
            }
        }

        /// <summary>
        /// 查询账号解挂流水信息
        /// </summary> 
        /// <param name="deleteregestBankflowQueryReqVO">查询账号解挂流水信息条件VO</param>        
        /// <returns>账号解挂流水信息查询响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private DeleteregestBankflowQueryResponseVO DeleteregestBankQuery(DeleteregestBankflowQueryConditionVO deleteregestBankflowQueryReqVO)
        {
            // Throws when no user is logged in; the caller that invoked this method catches it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询账号解挂出错，用户信息为空");
            }
            DeleteregestBankflowQueryRequestVO deleteregestBankflowQueryReq = new DeleteregestBankflowQueryRequestVO();
            deleteregestBankflowQueryReq.UserID = userInfoVO.UserID;//用户ID
            // The dates are forwarded unchanged as strings; this method does not parse them or
            // check their order.
            deleteregestBankflowQueryReq.EndDate = deleteregestBankflowQueryReqVO.EndDate;//截止日期
            deleteregestBankflowQueryReq.StartDate = deleteregestBankflowQueryReqVO.StartDate;//开始日期
            // UserLogoedInfo is not null-checked, so a null there throws NullReferenceException to
            // the caller.
            deleteregestBankflowQueryReq.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            // A reply of another type throws InvalidCastException at this cast.
            DeleteregestBankflowQueryResponseVO bankfundsQrspVO = (DeleteregestBankflowQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(deleteregestBankflowQueryReq);
            if (bankfundsQrspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询账号解挂出错，返回包为空");
                // A null reply is logged and returned as null, which the async callback then
                // receives.
                return bankfundsQrspVO;
            }
            // Only negative codes count as errors: RetCode -5 has its message replaced by the
            // SysErrorCode text for "-5" and is logged.
            if (bankfundsQrspVO.Result.RetCode < 0)
            {
                bankfundsQrspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(bankfundsQrspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("查询账号解挂出错:" + bankfundsQrspVO.Result.RetMessage.ToString() + "(" + bankfundsQrspVO.Result.RetCode.ToString() + ")");
            }
            return bankfundsQrspVO;
        }

        #endregion
    }
}

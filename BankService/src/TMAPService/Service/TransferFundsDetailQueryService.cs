/*
 * Fetches the current user's bank-transfer details from the bank link, either blocking or through
 * a thread-pool callback, while living in the TMAPService.Service namespace and using
 * BankService's BankMemoryData. TransferFundsDetailQuery builds the request from the user ID and
 * session in CommonMemoryData and attaches error text to negative return codes. The sync entry has
 * no exception handling, so failures reach its caller. The async worker catches query failures
 * itself and passes an empty response to the callback instead.
 */
using System;

using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService;
using BankService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;

namespace TMAPService.Service
{
    public class TransferFundsDetailQueryService
    {
        #region TransferFundsDetailQuery
        /// <summary>
        /// 查询银行转账内容(同步)
        /// </summary>
        /// <returns>银行转账内容查询响应VO</returns>
        public TransferFundsDetailQueryResponseVO TransferFundsDetailQueryBySync()
        {
            // No try/catch here: a missing user or a reply of the wrong type propagates to the
            // caller, unlike the async path.
            TransferFundsDetailQueryResponseVO TransferFundsDetailQueryRspVO = TransferFundsDetailQuery();

            return TransferFundsDetailQueryRspVO;
        }

        /// <summary>
        /// 查询银行转账内容(异步)
        /// </summary>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void TransferFundsDetailQueryByAsync(WaitCallback callback)
        {
            // Checked on the caller's thread so a null callback fails before any work is queued.
            if (callback == null)
            {
                throw new ArgumentException("异步查询银行转账内容出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            
            WaitCallback waitCallback = new WaitCallback(TransferFundsDetailQueryState);
            // Returns once queued; the callback runs later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        #endregion

        #region private
        /// <summary>
        /// 银行转账内容查询(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void TransferFundsDetailQueryState(Object o)
        {
            // Outside the try, so an exception here is not logged by this method; the Async method
            // always passes a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("异步查询银行转账内容出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;

                TransferFundsDetailQueryResponseVO transferFundsDetailQueryRspVO;
                // The inner try isolates query failures so they can be replaced by an empty
                // response, because the sync entry does not do that; the outer catch then only
                // handles a failed cast of o or an exception from the callback, which is not
                // retried.
                try
                {
                    transferFundsDetailQueryRspVO = TransferFundsDetailQuery();
                }
                catch (Exception queryEx)
                {
                    BankMemoryData.GetInstance().BankLogger.Error(queryEx.Message.ToString());
                    transferFundsDetailQueryRspVO = new TransferFundsDetailQueryResponseVO();
                }

                // If the query throws, the error is logged and the callback gets an empty response.
                waitCallStateVO.CallBack(transferFundsDetailQueryRspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询银行转账内容
        /// </summary> 
        /// <returns>银行转账内容查询响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private TransferFundsDetailQueryResponseVO TransferFundsDetailQuery()
        {
            // Throws when no user is logged in; the async worker catches this, the sync entry does
            // not.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询银行转账内容出错，用户信息为空");
            }
            TransferFundsDetailQueryRequestVO bankfundsQreqVO = new TransferFundsDetailQueryRequestVO();
            bankfundsQreqVO.UserID = userInfoVO.UserID;
            // UserLogoedInfo is not null-checked, so a null there throws NullReferenceException.
            bankfundsQreqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // A reply of another type throws InvalidCastException at this cast.
            TransferFundsDetailQueryResponseVO bankfundsQrspVO = 
                (TransferFundsDetailQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(bankfundsQreqVO);
            if (bankfundsQrspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询银行转账内容出错，返回包为空");
                // A null reply is logged and returned as null, so both callers and the callback
                // may receive null.
                return bankfundsQrspVO;
            }
            // Only negative codes count as errors; for RetCode -10 the message becomes the
            // SysErrorCode text for the key "-10" and is logged with the code.
            if (bankfundsQrspVO.Result.RetCode < 0)
            {
                bankfundsQrspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(bankfundsQrspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("查询银行转账内容出错:" + bankfundsQrspVO.Result.RetMessage.ToString() + "(" + bankfundsQrspVO.Result.RetCode.ToString() + ")");
            }
            return bankfundsQrspVO;
        }
        #endregion
    }
}

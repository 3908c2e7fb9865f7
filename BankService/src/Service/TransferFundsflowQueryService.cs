/*
 * Queries the current user's fund-transfer records for a date range, one page at a time, either
 * blocking or through a thread-pool callback. Both entries reject a null condition VO.
 * TransferFundsflowQuery copies dates and paging from the condition, adds the user ID and session
 * from CommonMemoryData and sends the request through BankMemoryData.BankCommunicate. It then
 * attaches error text to negative return codes. The sync entry converts exceptions into an empty
 * response, and the async worker reuses that entry on a pool thread.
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
    public class TransferFundsflowQueryService
    {
        #region TransferFundsflowQuery
        /// <summary>
        /// 查询资金划转流水信息(同步)
        /// </summary>
        /// <param name="transferFundsflowQueryConditionVO">查询资金划转流水信息条件VO</param>
        /// <exception cref="ArgumentException"/>
        /// <returns>资金查询响应VO</returns>
        public TransferFundsflowQueryResponseVO TransferFundsflowQueryBySync(TransferFundsflowQueryConditionVO transferFundsflowQueryConditionVO)
        {
            // Checked before the try, so a null condition throws to the caller instead of
            // producing an empty response.
            if (transferFundsflowQueryConditionVO == null)
            {
                throw new ArgumentException("同步资金划转流水查询出错，参数transferFundsflowQueryConditionVO值为空");
            }
            try
            {
                TransferFundsflowQueryResponseVO bankfundsQrspVO = TransferFundsflowQuery(transferFundsflowQueryConditionVO);

                return bankfundsQrspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Reached for a missing user or a reply of the wrong type; a null reply is
                // returned as null.
                return new TransferFundsflowQueryResponseVO();
            }
        }

        /// <summary>
        /// 查询资金划转流水信息(异步)
        /// </summary>
        /// <param name="transferFundsflowQueryConditionVO">查询资金划转流水信息条件VO</param>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void TransferFundsflowQueryByAsync(TransferFundsflowQueryConditionVO transferFundsflowQueryConditionVO, WaitCallback callback)
        {
            if (transferFundsflowQueryConditionVO == null)
            {
                throw new ArgumentException("异步资金划转流水查询出错，参数transferFundsflowQueryConditionVO值为空");
            }
            // Checked on the caller's thread so a missing callback fails before anything is
            // queued.
            if (callback == null)
            {
                throw new ArgumentException("异步资金划转流水查询出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // Stored as RequestCondition and cast back to TransferFundsflowQueryConditionVO in the
            // worker.
            waitCallStateVO.RequestCondition = transferFundsflowQueryConditionVO;
            
            WaitCallback waitCallback = new WaitCallback(TransferFundsflowQueryState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// 资金划转流水查询(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void TransferFundsflowQueryState(Object o)
        {
            // Outside the try, so an exception here is not logged by this method; the Async method
            // always passes a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("异步资金划转流水查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                TransferFundsflowQueryConditionVO transferFundsflowQueryConditionVO = (TransferFundsflowQueryConditionVO)waitCallStateVO.RequestCondition;

                // Because the sync wrapper catches query failures, the catch below only handles a
                // bad cast of o or an exception from the callback, which is not retried.
                TransferFundsflowQueryResponseVO bankfundsQrspVO = TransferFundsflowQueryBySync(transferFundsflowQueryConditionVO);

                // If the query throws, the error is logged and the callback gets an empty response.
                waitCallStateVO.CallBack(bankfundsQrspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询资金划转流水信息
        /// </summary> 
        /// <param name="transferFundsflowQueryReqVO">查询资金划转流水信息条件VO</param>        
        /// <returns>资金查询响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private TransferFundsflowQueryResponseVO TransferFundsflowQuery(TransferFundsflowQueryConditionVO transferFundsflowQueryReqVO)
        {
            // Throws when no user is logged in; the sync wrapper catches it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("资金划转流水查询出错，用户信息为空");
            }
            TransferFundsflowQueryRequestVO transferFundsflowQueryReq = new TransferFundsflowQueryRequestVO();
            transferFundsflowQueryReq.UserID = userInfoVO.UserID;//用户ID
            // UserLogoedInfo is not null-checked, so a null there throws NullReferenceException,
            // caught by the wrapper.
            transferFundsflowQueryReq.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            // Dates are forwarded unchanged as strings; this method does not parse them or check
            // their order.
            transferFundsflowQueryReq.EndDate = transferFundsflowQueryReqVO.EndDate;//截止日期
            transferFundsflowQueryReq.StartDate = transferFundsflowQueryReqVO.StartDate;//开始日期
            // Paging values are passed through as given, with no defaults or bounds applied here.
            transferFundsflowQueryReq.CurPageNumber = transferFundsflowQueryReqVO.CurPageNumber;//当前页号
            transferFundsflowQueryReq.RowsOfPage = transferFundsflowQueryReqVO.RowsOfPage;//每页行数
            // A reply of another type throws InvalidCastException at this cast.
            TransferFundsflowQueryResponseVO transferFundsflowQueryRspVO = (TransferFundsflowQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(transferFundsflowQueryReq);
            if (transferFundsflowQueryRspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("资金划转流水查询出错，返回包为空");
                // A null reply is logged and returned as null, so the async callback may receive
                // null.
                return transferFundsflowQueryRspVO;
            }
            // Only negative codes count as errors; for RetCode -9 the message is replaced by the
            // SysErrorCode text under the key "-9" and logged.
            if (transferFundsflowQueryRspVO.Result.RetCode < 0)
            {
                transferFundsflowQueryRspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(transferFundsflowQueryRspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("资金划转流水查询出错:" + transferFundsflowQueryRspVO.Result.RetMessage.ToString() + "(" + transferFundsflowQueryRspVO.Result.RetCode.ToString() + ")");
            }

            return transferFundsflowQueryRspVO;
        }

        #endregion
    }
}

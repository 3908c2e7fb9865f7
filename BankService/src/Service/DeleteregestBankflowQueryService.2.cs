/*
 * Queries the sign-up and cancellation flow records of the logged-in user between a start date and
 * an end date, either synchronously or on a thread-pool worker that passes the result to a
 * callback. Both entry points check their arguments. The worker reuses the synchronous method,
 * which wraps the private query in a catch that logs any exception and returns an empty response.
 * The private query builds the request from the current user's ID and session plus the condition's
 * dates, sends it through the shared bank communicator, and rewrites the message of negative
 * return codes before returning the response.
 */
using System;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankCommunicateVO;
using BankProtocol.NetMessage;
using BankService.VO;

namespace BankService.Service
{
    /// <summary>
    /// 签约解约流水查询服务
    /// </summary>
    public class DeleteregestBankflowQueryService
    {
        #region 同步方法（签约解约流水查询）

        /// <summary>
        /// 同步签约解约流水查询
        /// </summary>
        /// <returns>返回包</returns>
        public BankProtocol.Zenvovel.VO.BankResponseVO.DeleteregestBankflowQueryResponseVO DeleteregestBankflowQueryBySync(DeleteregestBankflowQueryConditionVO deleteregestBankflowQueryConditionVO)
        {
            // This check sits outside the try block, so a null condition throws to the caller
            // instead of being turned into an empty response.
            if (deleteregestBankflowQueryConditionVO == null)
            {
                throw new ArgumentException("同步查询签约解约流水出错，参数deleteregestBankflowQueryConditionVO值为空");
            }

            try
            {
                BankProtocol.Zenvovel.VO.BankResponseVO.DeleteregestBankflowQueryResponseVO DeleteregestBankflowQueryResponseVO = DeleteregestBankflowQuery(deleteregestBankflowQueryConditionVO);

                return DeleteregestBankflowQueryResponseVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());

                // Exceptions such as having no logged-in user end as a new empty response. By type
                // alone, callers cannot tell it apart from a server reply.
                return new BankProtocol.Zenvovel.VO.BankResponseVO.DeleteregestBankflowQueryResponseVO();
            }
        }

        #endregion

        #region 异步方法（查询签约解约流水方法）

        /// <summary>
        /// 异步查询签约解约流水
        /// </summary>
        /// <param name="deleteregestBankflowQueryConditionVO">签约解约流水查询条件VO</param>
        /// <param name="callback">结果回调</param>
        public void DeleteregestBankflowQueryByAsync(DeleteregestBankflowQueryConditionVO deleteregestBankflowQueryConditionVO, WaitCallback callback)
        {
            if (deleteregestBankflowQueryConditionVO == null)
            {
                throw new ArgumentException("异步查询签约解约流水出错，参数deleteregestBankflowQueryConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询签约解约流水出错，参数callback值为空");
            }
            else
            {
                // The thread pool hands the worker one object, so the condition and callback are
                // bundled here. The method returns as soon as the work is queued.
                WaitCallStateVO callStateVO = new WaitCallStateVO();

                callStateVO.CallBack = callback;

                callStateVO.RequestCondition = deleteregestBankflowQueryConditionVO;

                WaitCallback wc = new WaitCallback(this.DeleteregestBankflowQueryState);

                ThreadPool.QueueUserWorkItem(wc, callStateVO);
            }
        }

        /// <summary>
        /// 异步方法查询签约解约流水执行
        /// </summary>
        /// <param name="o">签约解约流水查询状态VO</param>
        private void DeleteregestBankflowQueryState(Object o)
        {
            // DeleteregestBankflowQueryByAsync always passes a state object, so this is reachable
            // only if the worker is queued by other code.
            if (o == null)
            {
                throw new ArgumentException("异步查询签约解约流水出错，参数为空");
            }
            else
            {
                try
                {
                    WaitCallStateVO callStateVO = (WaitCallStateVO)o;

                    DeleteregestBankflowQueryConditionVO deleteregestBankflowQueryConditionVO = (DeleteregestBankflowQueryConditionVO)callStateVO.RequestCondition;

                    // Going through the synchronous wrapper means query exceptions are already
                    // caught and logged there. The catch below is left for a failed cast or an
                    // exception raised by the callback itself, and in those cases the callback
                    // gets nothing more.
                    BankProtocol.Zenvovel.VO.BankResponseVO.DeleteregestBankflowQueryResponseVO DeleteregestBankflowQueryResponseVO = DeleteregestBankflowQueryBySync(deleteregestBankflowQueryConditionVO);

                    // The callback may receive null if the server sent nothing; if the query
                    // throws, it receives an empty response.
                    callStateVO.CallBack(DeleteregestBankflowQueryResponseVO);
                }
                catch (Exception ex)
                {
                    BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                }
            }
        }

        #endregion

        #region 查询签约解约流水方法

        /// <summary>
        /// 查询签约解约流水
        /// </summary>
        /// <param name="deleteregestBankflowQueryConditionVO">签约解约流水查询条件VO</param>
        /// <returns>签约解约流水查询返回包</returns>
        private BankProtocol.Zenvovel.VO.BankResponseVO.DeleteregestBankflowQueryResponseVO DeleteregestBankflowQuery(DeleteregestBankflowQueryConditionVO deleteregestBankflowQueryConditionVO)
        {
            // The user ID and session come from the process-wide current user, so the query is
            // always for whoever is logged in. With no user, an exception is thrown, and the
            // synchronous wrapper catches it.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("查询签约解约流水出错，用户信息为空");
            }

            BankProtocol.Zenvovel.VO.BankRequestVO.DeleteregestBankflowQueryRequestVO requestVO = new BankProtocol.Zenvovel.VO.BankRequestVO.DeleteregestBankflowQueryRequestVO();

            requestVO.UserID = userInfo.UserID;

            // The dates are copied as given; nothing here checks that they are set or that the
            // start comes before the end.
            requestVO.StartDate = deleteregestBankflowQueryConditionVO.StartDate;

            requestVO.EndDate = deleteregestBankflowQueryConditionVO.EndDate;            

            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The communicator's general result is cast to this response type. A different type
            // would throw InvalidCastException, which the synchronous wrapper catches.
            BankProtocol.Zenvovel.VO.BankResponseVO.DeleteregestBankflowQueryResponseVO responseVO = (BankProtocol.Zenvovel.VO.BankResponseVO.DeleteregestBankflowQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(requestVO);

            if (responseVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询签约解约流水出错，返回包为空");
            }
            else
            {
                // Negative return codes are treated as errors. For -2, the message is replaced by
                // the lookup for "-2" and logged with the code in parentheses. Zero or positive
                // codes pass through unchanged.
                if (responseVO.Result.RetCode < 0)
                {
                    responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());

                    BankMemoryData.GetInstance().BankLogger.Error(String.Format("查询签约解约流水出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
                }
            }

            // A null response is logged but still returned as null.
            return responseVO;
        }

        #endregion
    }
}

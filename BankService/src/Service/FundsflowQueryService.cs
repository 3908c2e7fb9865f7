/*
 * Queries paged fund-flow records of one fund pool for the current logged-in user, either directly
 * or on a thread-pool thread that hands the response to a callback. The worker delegates to the
 * synchronous method, which wraps the private request builder and turns any exception into a log
 * entry plus an empty response. The request carries the page number, rows per page, sort field and
 * direction, and fund-pool index from the condition. It also carries the user and session IDs kept
 * by CommonMemoryData.
 */
namespace BankService.Service
{
    using System;
    using System.Threading;
    using BankProtocol.Zenvovel.VO.BankRequestVO;
    using BankProtocol.Zenvovel.VO.BankResponseVO;
    using BankService.Enum;
    using BankService.VO;
    using CommunicateInterface.Zenvovel.Interface;
    using CommunicateInterface.Zenvovel.VO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using SYSCommon;
    using SYSCommon.Library;
    using SYSCommon.VO;
    using SYSCommon.VO.CommonVO;


            #region 资金流水查询

    public class FundsflowQueryService
    {
        /// <summary>
        /// 资金流水查询同步
        /// </summary>
        /// <param name="condition">资金流水查询条件</param>
        /// <returns>资金流水查询响应VO</returns>
        public FundsflowQueryResponseVO QuoteFundsflowQuerySycn(FundsflowQueryConditionVO condition)
        {
            // There is no null check on condition: a null value fails with NullReferenceException
            // when the request is filled, and that exception lands in this catch.
            try
            {
                FundsflowQueryResponseVO response = QuoteFundsflowQuery(condition);
                return response;
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new FundsflowQueryResponseVO();
            }
        }

        /// <summary>
        /// 资金流水查询异步
        /// </summary>
        /// <param name="condition">资金流水查询条件</param>
        public void QuoteFundsflowQueryAsync(FundsflowQueryConditionVO condition, WaitCallback callback)
        {
            // Null arguments are logged and the call returns without queuing anything, so the
            // callback is never invoked for them.
            if (condition == null || callback == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询资金流水数据出错,参数为空");
                return;
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = condition;

            // The WaitCallback signature selects the object overload of QuoteFundsflowQuery, not
            // the overload that takes the condition.
            WaitCallback waitCallback = new WaitCallback(QuoteFundsflowQuery);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// An exception from the query is logged on the thread-pool thread and an empty
        /// response is passed to the callback.
        /// </summary>
        private void QuoteFundsflowQuery(object o)
        {
            WaitCallStateVO waitCallState = o as WaitCallStateVO;
            FundsflowQueryConditionVO condition = (FundsflowQueryConditionVO)waitCallState.RequestCondition;
            FundsflowQueryResponseVO response = QuoteFundsflowQuerySycn(condition);
            waitCallState.CallBack(response);
        }

        /// <summary>
        /// 资金流水查询
        /// </summary>
        /// <param name="condition">资金流水查询条件</param>
        /// <returns>资金流水查询响应VO</returns>
        private FundsflowQueryResponseVO QuoteFundsflowQuery(FundsflowQueryConditionVO condition)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询资金流水出错，用户信息为空");
            }

            FundsflowQueryRequestVO request = new FundsflowQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            request.CurPageNumber = condition.CurPageNumber;
            request.RowsOfPage = condition.RowsOfPage;
            request.SortDirect = condition.SortDirect;
            request.SortField = condition.SortField;
            request.FundPoolIndex = condition.FundPoolIndex;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The as-cast yields null when the channel returns another response type, and that
            // null is passed on to the callback as well.
            FundsflowQueryResponseVO response = BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(request) as FundsflowQueryResponseVO;
            if (response == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询资金流水出错，返回包为空");
                return response;
            }

            // A negative code like -1 is looked up as "-1" to replace the message before logging.
            // The response is returned on every path, so callers must check both null and RetCode.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询资金流水出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
                return response;
            }

            return response;
        }
    }
}

              #endregion 资金流水查询

/*
 * Fetches one page of the direct-supply pending-ration report for the logged-in user. It can run
 * in line or on the thread pool. Both public methods reject null input, then use one private typed
 * method to build the request. The request carries the condition's date range, paging and sorting,
 * plus the current user's ID and session ID, and goes through the shared report communicator. The
 * async route stores the callback and condition in a WaitCallStateVO. The pool worker reads them
 * back and passes the response, null on failure, to the callback.
 */
using System;
using ReportProtocol.Zenvovel.VO.ReportRequestVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportService.VO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System.Threading;
using ReportService;

namespace ReportService.Service
{
    /// <summary>
    ///直供待配售查询
    /// </summary>
    public class SaletoBeRationedReportQueryService
    {
        /// <summary>
        /// 同步直供待配售查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SaletoBeRationedReportQueryResponseVO QuoteSaletoBeRationedReportQuerySycn(SaletoBeRationedReportConditionVO condition)
        {
            // Null input is logged and answered with null rather than an exception.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供待配售查询报表数据出错,参数为空");
                return null;
            }

            // The typed private overload does the work; this method adds only the argument check.
            return QuoteSaletoBeRationedReportQuery(condition);
        }

        /// <summary>
        /// 异步直供待配售查询
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QuoteSaletoBeRationedReportQueryAsync(SaletoBeRationedReportConditionVO condition, WaitCallback callback)
        {
            // A null callback would leave nothing to receive the result, so the call returns
            // without queuing.
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供待配售查询报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callback;
            callState.RequestCondition = condition;
            // The delegate targets the Object overload; WaitCallback cannot bind the typed one.
            WaitCallback waitcallback = new WaitCallback(QuoteSaletoBeRationedReportQuery);
            // Queued work runs later on a pool thread, so the callback does not run on the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(waitcallback, callState);
        }
        private void QuoteSaletoBeRationedReportQuery(Object o)
        {
            WaitCallStateVO callState = o as WaitCallStateVO;

            // The condition was stored by the async method after its null check.
            SaletoBeRationedReportConditionVO condition = (SaletoBeRationedReportConditionVO)callState.RequestCondition;

            SaletoBeRationedReportQueryResponseVO responsevo = QuoteSaletoBeRationedReportQuery(condition);

            // The callback gets null on any failure, otherwise the response with its RetCode
            // unchecked.
            callState.CallBack(responsevo);
        }

        //直供待配售查询
        private SaletoBeRationedReportQueryResponseVO QuoteSaletoBeRationedReportQuery(SaletoBeRationedReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供待配售查询报表数据出错,参数为空");
                return null;
            }

            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            // The current user and their login info both have to be present, because UserID and
            // SessionID come from them.
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供待配售查询报表数据出错,用户信息为空");
                return null;
            }

            // Condition values are passed through unchanged; any paging or date validation is not
            // done here.
            SaletoBeRationedReportQueryRequestVO RequestVO = new SaletoBeRationedReportQueryRequestVO();
            RequestVO.UserID = userinfo.UserID;
            RequestVO.StartDate = condition.StartDate;
            RequestVO.EndDate = condition.EndDate;
            RequestVO.Curpage = condition.Curpage;
            RequestVO.PageNum = condition.PageNum;
            RequestVO.SortDirect = condition.SortDirect;
            RequestVO.SortField = condition.SortField;
            RequestVO.SessionID = userinfo.UserLogoedInfo.SessionID;
            
            SaletoBeRationedReportQueryResponseVO ResponseVO = null;
            try
            {
                // The cast expects the communicator to return this request's response type;
                // otherwise it throws into the catch.
                ResponseVO = (SaletoBeRationedReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(RequestVO);
                if (ResponseVO == null || ResponseVO.Result == null)
                {
                    // Only logged: the null response or response with null Result is still
                    // returned.
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询直供待配售查询报表出错,返回结果为空");
                }
                else if (ResponseVO.Result.RetCode < 0)
                {
                    // Negative RetCode means failure; the Result is stored under "Report" and
                    // logged, and the response is returned anyway.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", ResponseVO.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供待配售查询报表失败，RetCode={0},Message={1}", ResponseVO.Result.RetCode, ResponseVO.Result.RetMessage.ToString()));
                }
                return ResponseVO;
            }
            catch (Exception ex)
            {
                // Exceptions do not reach the caller; they are logged and null is returned.
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供待配售查询报表失败，Message={0}", ex.Message.ToString()));
                return null;
            }

        }
    }
}

/*
 * Fetches one page of the direct-supply ration order report on behalf of the logged-in user. The
 * synchronous method returns the response. The asynchronous method queues the same work on the
 * thread pool and delivers the response to a caller-supplied WaitCallback. Both routes end in one
 * private method. It merges the condition's dates, paging and sorting with the current user's ID
 * and session ID, sends the request through the shared communicator, and logs failures. Those
 * failures show up as a null result or as a response with a negative RetCode.
 */
using System;
using ReportProtocol.Zenvovel.VO.ReportRequestVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportService.VO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System.Threading;

namespace ReportService.Service
{
    /// <summary>
    ///直供配售委托查询
    /// </summary>
    public class SaleTemporaryorrationReportQueryService
    {
        /// <summary>
        /// 同步直供配售委托查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SaleTemporaryorRationReportQueryResponseVO QuoteSaleTemporaryorrationReportQuerySycn(SaleTemporaryorrationReportConditionVO condition)
        {
            // A null condition is logged and yields null, the same as any other failure.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售委托查询报表数据出错,参数为空");
                return null;
            }

            // The typed argument resolves to the typed private method, which runs on the caller's
            // thread.
            return QuoteSaleTemporaryorrationReportQuery(condition);
        }

        /// <summary>
        /// 异步直供配售委托查询
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QuoteSaleTemporaryorrationReportQueryAsync(SaleTemporaryorrationReportConditionVO condition, WaitCallback callback)
        {
            // Without a callback the result could not be delivered, so the request is rejected and
            // nothing is queued.
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售委托查询报表数据出错,参数为空");
                return;
            }

            // The callback and condition are bundled because a pool work item takes one object
            // argument.
            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callback;
            callState.RequestCondition = condition;
            WaitCallback waitcallback = new WaitCallback(QuoteSaleTemporaryorrationReportQuery);
            // Returns immediately; the callback later runs on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(waitcallback, callState);
        }
        private void QuoteSaleTemporaryorrationReportQuery(Object o)
        {
            WaitCallStateVO callState = o as WaitCallStateVO;

            // Casts back to the condition type stored by the async method, which checked it for
            // null.
            SaleTemporaryorrationReportConditionVO condition = (SaleTemporaryorrationReportConditionVO)callState.RequestCondition;

            SaleTemporaryorRationReportQueryResponseVO responsevo = QuoteSaleTemporaryorrationReportQuery(condition);

            // The callback receives a null or non-null response as an object; checking RetCode is
            // left to it.
            callState.CallBack(responsevo);
        }

        //直供配售委托查询
        private SaleTemporaryorRationReportQueryResponseVO QuoteSaleTemporaryorrationReportQuery(SaleTemporaryorrationReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售委托查询报表数据出错,参数为空");
                return null;
            }

            // The user is read from process-wide shared data; a missing user or login ends the
            // query with null.
            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售委托查询报表数据出错,用户信息为空");
                return null;
            }

            // Dates, page and sort settings go out unchanged; for example, Curpage 3 is sent as 3.
            SaleTemporaryorRationReportQueryRequestVO RequestVO = new SaleTemporaryorRationReportQueryRequestVO();
            RequestVO.UserID = userinfo.UserID;
            RequestVO.StartDate = condition.StartDate;
            RequestVO.EndDate = condition.EndDate;
            RequestVO.Curpage = condition.Curpage;
            RequestVO.PageNum = condition.PageNum;
            RequestVO.SortDirect = condition.SortDirect;
            RequestVO.SortField = condition.SortField;
            RequestVO.SessionID = userinfo.UserLogoedInfo.SessionID;
            
            SaleTemporaryorRationReportQueryResponseVO ResponseVO = null;
            try
            {
                // If the communicator returns an object of another type, the cast throws and the
                // catch returns null.
                ResponseVO = (SaleTemporaryorRationReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(RequestVO);
                if (ResponseVO == null || ResponseVO.Result == null)
                {
                    // Logged but not replaced: a response with a null Result is still returned to
                    // the caller.
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售委托查询报表出错,返回结果为空");
                }
                else if (ResponseVO.Result.RetCode < 0)
                {
                    // A negative RetCode records the Result under the "Report" key and logs the
                    // code and message; zero or positive codes pass silently.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", ResponseVO.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供配售委托查询报表失败，RetCode={0},Message={1}", ResponseVO.Result.RetCode, ResponseVO.Result.RetMessage.ToString()));
                }
                return ResponseVO;
            }
            catch (Exception ex)
            {
                // Any exception in sending, casting or logging becomes a logged null result.
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供配售委托查询报表失败，Message={0}", ex.Message.ToString()));
                return null;
            }

        }
    }
}

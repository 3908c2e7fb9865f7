/*
 * Retrieves one page of the directed ration records for the logged-in user, either synchronously
 * or through a thread-pool callback. Each public method validates its arguments and then calls one
 * private typed method. That method adds the current user's ID and session ID to the condition's
 * dates, paging and sorting. It sends the request through the shared communicator and logs any
 * failure. For the async route, a WaitCallStateVO carries the callback and condition to a pool
 * thread, which runs the query and passes the response or null to the callback.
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
    /// 发售定向配售记录
    /// </summary>
    public class SpecassignReportService
    {
        /// <summary>
        /// 同步发售定向配售记录
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SpecassignReportQueryResponseVO QuoteSpecassignReportQuerySycn(SpecassignReportConditionVO condition)
        {
            // Returns null for null input, the same value used for every other failure.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售记录报表数据出错,参数为空");
                return null;
            }

            // The typed argument selects the private query method, which runs on the current
            // thread.
            return QuoteSpecassignReportQuery(condition);
        }

        /// <summary>
        /// 异步发售定向配售记录
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QuoteSpecassignReportQueryAsync(SpecassignReportConditionVO condition, WaitCallback callback)
        {
            // Both arguments must be present; otherwise the call is logged and dropped and the
            // callback never fires.
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售记录报表数据出错,参数为空");
                return;
            }

            // One state object carries everything the pool thread needs, since WaitCallback
            // accepts a single argument.
            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callback;
            callState.RequestCondition = condition;
            WaitCallback waitcallback = new WaitCallback(QuoteSpecassignReportQuery);
            // The method returns before the query runs, and the callback later executes on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(waitcallback, callState);
        }
        private void QuoteSpecassignReportQuery(Object o)
        {
            WaitCallStateVO callState = o as WaitCallStateVO;

            SpecassignReportConditionVO condition = (SpecassignReportConditionVO)callState.RequestCondition;

            SpecassignReportQueryResponseVO responsevo = QuoteSpecassignReportQuery(condition);

            // A null response means a local or transport failure; a non-null one may still hold a
            // negative RetCode.
            callState.CallBack(responsevo);
        }

        //发售定向配售记录
        private SpecassignReportQueryResponseVO QuoteSpecassignReportQuery(SpecassignReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售记录报表数据出错,参数为空");
                return null;
            }

            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            // The request needs the user ID and the login's session ID, so a missing user or login
            // stops the query.
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售记录报表数据出错,用户信息为空");
                return null;
            }

            // Date range, page and sort fields are forwarded exactly as supplied.
            SpecassignReportQueryRequestVO RequestVO = new SpecassignReportQueryRequestVO();
            RequestVO.UserID = userinfo.UserID;
            RequestVO.StartDate = condition.StartDate;
            RequestVO.EndDate = condition.EndDate;
            RequestVO.Curpage = condition.Curpage;
            RequestVO.PageNum = condition.PageNum;
            RequestVO.SortDirect = condition.SortDirect;
            RequestVO.SortField = condition.SortField;
            RequestVO.SessionID = userinfo.UserLogoedInfo.SessionID;

            SpecassignReportQueryResponseVO ResponseVO = null;
            try
            {
                // A response object of an unexpected type makes the cast throw, which the catch
                // reports as null.
                ResponseVO = (SpecassignReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(RequestVO);
                if (ResponseVO == null || ResponseVO.Result == null)
                {
                    // The empty case is logged, and the value is then returned unchanged.
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售记录报表出错,返回结果为空");
                }
                else if (ResponseVO.Result.RetCode < 0)
                {
                    // The Result of a negative RetCode is stored under "Report" before the log
                    // line, and the response is still returned.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", ResponseVO.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询发售定向配售记录报表失败，RetCode={0},Message={1}", ResponseVO.Result.RetCode, ResponseVO.Result.RetMessage.ToString()));
                }
                return ResponseVO;
            }
            catch (Exception ex)
            {
                // Any exception in the request, cast or logging is logged and turned into null.
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询发售定向配售记录报表失败，Message={0}", ex.Message.ToString()));
                return null;
            }

        }
    }
}

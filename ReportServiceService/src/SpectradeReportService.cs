/*
 * Retrieves one page of the directed ration trade report for the logged-in user, either
 * synchronously or on the thread pool. Both public methods check their input and then call one
 * private typed method. That method builds the request from the condition's dates, paging and
 * sorting and the current user's ID and session ID. It sends the request through the shared report
 * communicator and logs failures. The async method stores the callback and condition in a
 * WaitCallStateVO. The pool worker unpacks them, runs the query and calls the callback with the
 * response, which is null on failure.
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
    /// 发售定向配售成交
    /// </summary>
    public class SpectradeReportService
    {
        /// <summary>
        /// 同步发售定向配售成交
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SpectradeReportQueryResponseVO QuoteSpectradeReportQuerySycn(SpectradeReportConditionVO condition)
        {
            // Null input is logged and returns null; callers cannot distinguish it from a server
            // failure by the return value.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售成交报表数据出错,参数为空");
                return null;
            }

            // The argument's static type routes this to the typed private method, not the Object
            // overload.
            return QuoteSpectradeReportQuery(condition);
        }

        /// <summary>
        /// 异步发售定向配售成交
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QuoteSpectradeReportQueryAsync(SpectradeReportConditionVO condition, WaitCallback callback)
        {
            // With no callback, the result would have nowhere to go, so nothing is queued.
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售成交报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callback;
            callState.RequestCondition = condition;
            // Only the Object overload matches WaitCallback; it unpacks the state and calls the
            // typed method.
            WaitCallback waitcallback = new WaitCallback(QuoteSpectradeReportQuery);
            // Returns without waiting; the query and callback run later on a pool thread.
            ThreadPool.QueueUserWorkItem(waitcallback, callState);
        }
        private void QuoteSpectradeReportQuery(Object o)
        {
            WaitCallStateVO callState = o as WaitCallStateVO;

            SpectradeReportConditionVO condition = (SpectradeReportConditionVO)callState.RequestCondition;

            SpectradeReportQueryResponseVO responsevo = QuoteSpectradeReportQuery(condition);

            // The callback receives the response boxed as an object, null on failure, and must
            // check RetCode itself.
            callState.CallBack(responsevo);
        }

        //发售定向配售成交
        private SpectradeReportQueryResponseVO QuoteSpectradeReportQuery(SpectradeReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售成交报表数据出错,参数为空");
                return null;
            }

            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            // UserID and SessionID come from the current user, so a missing user or login ends the
            // query early.
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售成交报表数据出错,用户信息为空");
                return null;
            }

            // Each condition field is copied unchanged; there is no check on the dates or page
            // values.
            SpectradeReportQueryRequestVO RequestVO = new SpectradeReportQueryRequestVO();
            RequestVO.UserID = userinfo.UserID;
            RequestVO.StartDate = condition.StartDate;
            RequestVO.EndDate = condition.EndDate;
            RequestVO.Curpage = condition.Curpage;
            RequestVO.PageNum = condition.PageNum;
            RequestVO.SortDirect = condition.SortDirect;
            RequestVO.SortField = condition.SortField;
            RequestVO.SessionID = userinfo.UserLogoedInfo.SessionID;

            SpectradeReportQueryResponseVO ResponseVO = null;
            try
            {
                // The cast relies on the communicator returning this response type; a mismatch
                // throws and ends in the catch.
                ResponseVO = (SpectradeReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(RequestVO);
                if (ResponseVO == null || ResponseVO.Result == null)
                {
                    // The null case is logged, and the response is returned below as it is.
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询发售定向配售成交报表出错,返回结果为空");
                }
                else if (ResponseVO.Result.RetCode < 0)
                {
                    // A negative RetCode stores the Result under "Report" and logs the code and
                    // message; the response is still returned.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", ResponseVO.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询发售定向配售成交报表失败，RetCode={0},Message={1}", ResponseVO.Result.RetCode, ResponseVO.Result.RetMessage.ToString()));
                }
                return ResponseVO;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and converted to a null return.
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询发售定向配售成交报表失败，Message={0}", ex.Message.ToString()));
                return null;
            }

        }
    }
}

/*
 * Fetches one page of the direct-supply ration success report for the logged-in user. The work can
 * run synchronously or on the thread pool. Both public methods validate their input and then call
 * one private typed query method. That method copies the date range, paging and sorting from the
 * condition and adds the current user's ID and session ID. It then sends the request through the
 * shared report communicator. The async method packs the callback and condition into a
 * WaitCallStateVO; a pool thread runs the query and passes the response, or null, to the callback.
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
    ///直供配售成功查询
    /// </summary>
    public class SaleRationReportQueryService
    {
        /// <summary>
        /// 同步直供配售成功查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SaleRationReportQueryResponseVO QuoteSaleRationReportQuerySycn(SaleRationReportConditionVO condition)
        {
            // Returns null after logging, which looks the same to the caller as a failed query.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售成功查询报表数据出错,参数为空");
                return null;
            }

            // The condition's static type selects the typed private overload, not the Object one.
            return QuoteSaleRationReportQuery(condition);
        }

        /// <summary>
        /// 异步直供配售成功查询
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QuoteSaleRationReportQueryAsync(SaleRationReportConditionVO condition, WaitCallback callback)
        {
            // Both arguments are required because the result reaches the caller only through the
            // callback.
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售成功查询报表数据出错,参数为空");
                return;
            }

            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callback;
            callState.RequestCondition = condition;
            // WaitCallback only fits the Object overload, which recovers the condition from the
            // state object.
            WaitCallback waitcallback = new WaitCallback(QuoteSaleRationReportQuery);
            // The work is queued and this method returns before the query runs; the callback later
            // runs on a pool thread.
            ThreadPool.QueueUserWorkItem(waitcallback, callState);
        }
        private void QuoteSaleRationReportQuery(Object o)
        {
            WaitCallStateVO callState = o as WaitCallStateVO;

            SaleRationReportConditionVO condition = (SaleRationReportConditionVO)callState.RequestCondition;

            SaleRationReportQueryResponseVO responsevo = QuoteSaleRationReportQuery(condition);

            // The callback receives the result as an object: null on failure, or a response that
            // may carry a negative RetCode.
            callState.CallBack(responsevo);
        }

        //直供配售成功查询
        private SaleRationReportQueryResponseVO QuoteSaleRationReportQuery(SaleRationReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售成功查询报表数据出错,参数为空");
                return null;
            }

            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            // The session ID below is read from UserLogoedInfo, so a user who is not logged in
            // ends the query here.
            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售成功查询报表数据出错,用户信息为空");
                return null;
            }

            // Fields copy one-for-one from the condition; page number, page size and sort
            // direction are not checked here.
            SaleRationReportQueryRequestVO RequestVO = new SaleRationReportQueryRequestVO();
            RequestVO.UserID = userinfo.UserID;
            RequestVO.StartDate = condition.StartDate;
            RequestVO.EndDate = condition.EndDate;
            RequestVO.Curpage = condition.Curpage;
            RequestVO.PageNum = condition.PageNum;
            RequestVO.SortDirect = condition.SortDirect;
            RequestVO.SortField = condition.SortField;
            RequestVO.SessionID = userinfo.UserLogoedInfo.SessionID;
            
            SaleRationReportQueryResponseVO ResponseVO = null;
            try
            {
                // A returned object of the wrong type makes this cast throw, and the catch then
                // logs it and returns null.
                ResponseVO = (SaleRationReportQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(RequestVO);
                if (ResponseVO == null || ResponseVO.Result == null)
                {
                    // The null response or Result is only logged, and the same value is returned
                    // below.
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询直供配售成功查询报表出错,返回结果为空");
                }
                else if (ResponseVO.Result.RetCode < 0)
                {
                    // Server failures are marked by a negative RetCode; the Result is saved under
                    // "Report" and the response is still returned.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", ResponseVO.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供配售成功查询报表失败，RetCode={0},Message={1}", ResponseVO.Result.RetCode, ResponseVO.Result.RetMessage.ToString()));
                }
                return ResponseVO;
            }
            catch (Exception ex)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供配售成功查询报表失败，Message={0}", ex.Message.ToString()));
                return null;
            }

        }
    }
}

/*
 * Fetches one page of the confirmation cash rebate report for the logged-in user, either
 * synchronously or on a thread-pool thread. Both public methods check their arguments and then
 * call the same private typed method. That method builds the request from the condition plus the
 * current user's ID and session, sends it through the shared report communicator, and logs any
 * failure. The async path puts the callback and condition into a WaitCallStateVO. A pool thread
 * unpacks them and passes the response, possibly null, to the callback.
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
    /// 确认书现金返利查询
    /// </summary>
    public class SaleKFirmRewardBillHreportQueryService
    {
        /// <summary>
        /// 同步确认书现金返利查询
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public SaleKFirmRewardBillHReporQueryResponseVO QuoteSaleKFirmRewardBillHReportQuerySycn(SaleKFirmRewardBillHReportConditionVO condition)
        {
            // A null condition gives null, the same value as a failed query, so only the log tells
            // the two apart.
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供特价单查询报表数据出错,参数为空");
                return null;
            }

            // Overload resolution picks the typed private method, because the argument's static
            // type is the condition VO.
            return QuoteSaleKFirmRewardBillHReportQuery(condition);
        }

        /// <summary>
        /// 异步确认书现金返利查询
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="callback"></param>
        public void QuoteSaleKFirmRewardBillHdReportQueryAsync(SaleKFirmRewardBillHReportConditionVO condition, WaitCallback callback)
        {
            // The result is delivered only through the callback, so it is required; when either
            // argument is null nothing is queued and the callback is never invoked.
            if (condition == null || callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供特价单查询报表数据出错,参数为空");
                return;
            }

            // WaitCallback passes a single object, so the callback and condition travel together
            // in this state object.
            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callback;
            callState.RequestCondition = condition;
            // This binds the Object overload, the only one that matches the WaitCallback
            // signature.
            WaitCallback waitcallback = new WaitCallback(QuoteSaleKFirmRewardBillHReportQuery);
            // Returns at once; the callback later runs on the pool thread, not on the caller's
            // thread.
            ThreadPool.QueueUserWorkItem(waitcallback, callState);
        }
        private void QuoteSaleKFirmRewardBillHReportQuery(Object o)
        {
            WaitCallStateVO callState = o as WaitCallStateVO;

            SaleKFirmRewardBillHReportConditionVO condition = (SaleKFirmRewardBillHReportConditionVO)callState.RequestCondition;

            SaleKFirmRewardBillHReporQueryResponseVO responsevo = QuoteSaleKFirmRewardBillHReportQuery(condition);

            // The callback receives null on any failure; otherwise it gets a response whose
            // RetCode may still be negative.
            callState.CallBack(responsevo);
        }

        //确认书现金返利查询
        private SaleKFirmRewardBillHReporQueryResponseVO QuoteSaleKFirmRewardBillHReportQuery(SaleKFirmRewardBillHReportConditionVO condition)
        {
            if (condition == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供特价单查询报表数据出错,参数为空");
                return null;
            }

            // The user comes from process-wide shared data; without a login session the query
            // stops here.
            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userinfo == null || userinfo.UserLogoedInfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("查询直供特价单查询报表数据出错,用户信息为空");
                return null;
            }

            SaleKFirmRewardBillHReporQueryRequestVO RequestVO = new SaleKFirmRewardBillHReporQueryRequestVO();
            RequestVO.UserID = userinfo.UserID;
            RequestVO.StartDate = condition.StartDate;
            RequestVO.EndDate = condition.EndDate;
            // Paging and sorting values are sent exactly as given, with no range check.
            RequestVO.Curpage = condition.Curpage;
            RequestVO.PageNum = condition.PageNum;
            RequestVO.SortDirect = condition.SortDirect;
            RequestVO.SortField = condition.SortField;
            RequestVO.SessionID = userinfo.UserLogoedInfo.SessionID;
            
            SaleKFirmRewardBillHReporQueryResponseVO ResponseVO = null;
            try
            {
                // The communicator returns a general object; if it is of the wrong type, the cast
                // throws InvalidCastException, which the catch turns into null.
                ResponseVO = (SaleKFirmRewardBillHReporQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(RequestVO);
                // A missing response or Result is logged, yet the response is still returned.
                if (ResponseVO == null || ResponseVO.Result == null)
                {
                    ReportMemoryData.GetInstance().ReportLogger.Error("查询直供特价单查询报表出错,返回结果为空");
                }
                else if (ResponseVO.Result.RetCode < 0)
                {
                    // A negative RetCode is stored under the "Report" key before logging, and the
                    // response is still returned.
                    ReportMemoryData.GetInstance().SetRetMessage("Report", ResponseVO.Result);
                    ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供特价单查询报表失败，RetCode={0},Message={1}", ResponseVO.Result.RetCode, ResponseVO.Result.RetMessage.ToString()));
                }
                return ResponseVO;
            }
            catch (Exception ex)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询直供特价单查询报表失败，Message={0}", ex.Message.ToString()));
                return null;
            }

        }
    }
}

/*
 * Requests the server's system time for the logged-in user, either synchronously or through a
 * thread-pool callback. Both routes run the same private query. It sends the user's ID and session
 * ID through the shared report communicator and logs an empty response or a negative RetCode.
 * Exceptions are caught in the two callers rather than in the query itself.
 */
using System;
using ReportProtocol.Zenvovel.VO.ReportRequestVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System.Threading;

namespace ReportService.Service
{
    /// <summary>
    /// Unlike the report services, this one takes no condition, and its failure RetCode is logged
    /// without being stored.
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// 同步查询系统时间
        /// </summary>
        /// <returns></returns>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            // The query method has no try block of its own, so this catch turns any exception into
            // null.
            try
            {
                SysTimeQueryResponseVO ResponseVO = QuerySysTimeInfo();
                return ResponseVO;
            }
            catch (Exception e)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("同步查询系统时间出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询系统时间
        /// </summary>
        /// <param name="callback"></param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            // The callback is the only way to deliver the result, so a null one is logged and
            // nothing is queued.
            if (callback == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("异步查询系统时间出错，参数callback值为空");
                return;
            }
            // The state object carries only the callback; no request condition is needed.
            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callback;
            WaitCallback waitCallBack = new WaitCallback(QuerySysTimeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBack, callState);
        }

        private void QuerySysTimeInfoState(Object o)
        {
            // If the query throws, the exception is logged here and the callback is never invoked.
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                SysTimeQueryResponseVO ResponseVO = QuerySysTimeInfo();
                callState.CallBack(ResponseVO);
            }
            catch (Exception e)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error(e.Message.ToString());
            }
        }
        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            UserInfoVO userinfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userinfo == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("系统时间查询出错，用户信息为空");
                return null;
            }

            SysTimeQueryRequestVO RequestVO = new SysTimeQueryRequestVO();
            RequestVO.UserID = userinfo.UserID;
            RequestVO.SessionID = userinfo.UserLogoedInfo.SessionID;
            SysTimeQueryResponseVO ResponseVO = (SysTimeQueryResponseVO)ReportMemoryData.GetInstance().ReportCommunicate.GetRepsonseVOByRequestVO(RequestVO);

            // The response is returned even when it or its Result is missing, so callers must
            // check both.
            if (ResponseVO == null || ResponseVO.Result == null)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error("系统时间查询出错，返回包为空");
                return ResponseVO;
            }

            // A negative RetCode is only logged; the response still goes back to the caller.
            if (ResponseVO.Result.RetCode < 0)
            {
                ReportMemoryData.GetInstance().ReportLogger.Error(string.Format("查询系统时间出错:{0}", ResponseVO.Result.RetMessage.ToString()));
            }
            return ResponseVO;
        }

    }
}

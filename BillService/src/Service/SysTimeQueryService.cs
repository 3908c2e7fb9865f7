/*
 * Fetches the server's system time for the current user on a thread-pool thread and hands the
 * response to a caller's callback. QuerySysTimeByAsync packs the callback into a WaitCallStateVO,
 * QuerySysTimeState runs the query and invokes the callback, and QuerySysTime builds the request
 * from the current user's ID and session.
 */
using System;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    /// <summary>
    /// 系统时间查询服务类
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// Queues the query on the thread pool; the callback gets the response, or null when no
        /// reply came.
        /// </summary>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步查询系统时间出错，参数callback值为空");
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;

            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySysTimeState), waitCallStateVO);
        }

        private void QuerySysTimeState(Object state)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)state;
                // If QuerySysTime throws, for example with no current user, the exception is
                // logged and the callback is never invoked, so a caller waiting on it gets no
                // result.
                waitCallStateVO.CallBack(QuerySysTime());
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
            }
        }

        private SysTimeQueryResponseVO QuerySysTime()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询系统时间出错，用户信息为空");
            }

            SysTimeQueryRequestVO request = new SysTimeQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            SysTimeQueryResponseVO response = (SysTimeQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询系统时间出错，返回包为空");
            }
            // Return codes are not checked here, so a negative code reaches the callback with the
            // server's own message.
            return response;
        }
    }
}

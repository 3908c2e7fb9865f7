/*
 * Queries system status for the logged-in user through the "IssueTrader" communicator, either
 * directly or on a thread-pool thread that passes the result to a callback. The callback itself is
 * passed as the work item's state, and SystemStatusQueryCallback casts it back before calling it.
 */
using System;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueService.Service
{
    /// <summary>
    /// 系统状态查询服务
    /// </summary>
    public class SystemStatusQueryService
    {
        /// <summary>
        /// There is no try block here: an exception from SystemStatusQuery, such as a failed cast
        /// of the reply, reaches the caller, while a missing user or reply returns null.
        /// </summary>
        public SystemStatusQueryResponseVO SystemStatusQuerySync()
        {
            return SystemStatusQuery();
        }
       
        public void SystemStatusQueryAsync(WaitCallback waitCallback) 
        {
            // Returns immediately; the callback later receives the response, or null, on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.SystemStatusQueryCallback), waitCallback);
        }
        private void SystemStatusQueryCallback(Object o) 
        {
            WaitCallback callBack = o as WaitCallback;
            // A null callback, or any exception from the query or the callback, is caught and
            // logged so it does not end the process.
            try
            {
                callBack(SystemStatusQuery());
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询系统状态失败：{0}", ex.Message));
            }
        }
        private SystemStatusQueryResponseVO SystemStatusQuery() 
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询系统状态失败，用户信息为空");
                return null;
            }
            SystemStatusQueryRequestVO rqstVO = new SystemStatusQueryRequestVO();
            rqstVO.UserID = userInfo.UserID;
            rqstVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            SystemStatusQueryResponseVO respVO =(SystemStatusQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(rqstVO);
            if (null == respVO)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询系统状态失败,返回包为空");
                return null;
            }
            else 
            {
                // A negative RetCode is recorded with SetRetMessage and logged with its message
                // only, and the reply is still returned to the caller.
                if (respVO.Result.RetCode < 0) 
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", respVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询系统状态失败：{0}",respVO.Result.RetMessage.ToString()));
                }
            }
            return respVO;
        }
    }
}

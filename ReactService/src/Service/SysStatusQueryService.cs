/*
 * Fetches the trading system's status for the current user, either synchronously or through a
 * thread-pool callback. The async worker just calls the synchronous method, so both paths share
 * its error handling: any exception is logged and an empty SysStatusQueryResultVO is returned
 * instead. QuerySysStatusInfo requires a logged-in user and an entry for that user in
 * ReactMemoryData before it sends a request with the user ID and session ID.
 */
using System;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using ReactService.VO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Threading;


namespace ReactService.Service
{
    /// <summary>
    /// 系统状态查询业务逻辑
    /// </summary>
    public class SysStatusQueryService
    {
        #region 系统状态查询同步调用
        /// <summary>
        /// 系统状态查询同步调用
        /// </summary>
        public SysStatusQueryResultVO QuerySysStatusBySync()
        {
            try
            {
                SysStatusQueryResultVO sysStatusQueryInfo = QuerySysStatusInfo();
                return sysStatusQueryInfo;
            }
            catch (Exception ex)
            {
                //写错误日志
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                // A fresh default result stands for failure, so callers can only tell it from a
                // real status by its contents.
                return new SysStatusQueryResultVO();
            }
        }
        #endregion

        #region 系统状态查询异步调用
        /// <summary>
        /// 系统状态查询异步调用
        /// </summary>
        public void QuerySysStatusByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("系统状态异步查询出错，参数callback值为空");
            }
            // No request condition is needed, so the state carries only the callback.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QuerySysStatusInfoState);
            // Returns at once; the status is delivered later through the callback on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// Same pattern as the other async queries: a null state throws outside the try block, and
        /// a failed query is logged and the callback gets the synchronous query's empty result.
        /// </summary>
        private void QuerySysStatusInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("系统状态异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SysStatusQueryResultVO sysStatusQueryInfo = QuerySysStatusBySync();

                waitCallStateVO.CallBack(sysStatusQueryInfo);
            }
            catch (Exception ex)
            {
                //写错误日志
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 系统状态查询实现

        /// <summary>
        /// 系统状态查询主要实现
        /// </summary>
        private SysStatusQueryResultVO QuerySysStatusInfo()
        {
            // Both this check and the user-data check below throw, and QuerySysStatusBySync turns
            // either into a logged empty result.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("系统状态查询出错，用户信息为空");
            }

            UserDataVO userDataVO = ReactMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                throw new Exception("系统状态查询出错，内存中没有用户数据");
            }

            //组织系统状态查询请求包
            SysStatusQueryRequestVO sysStatusReqVO = new SysStatusQueryRequestVO();
            sysStatusReqVO.UserID = userInfoVO.UserID;
            sysStatusReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // Starts as an empty result, so the null-response and error branches return it
            // unchanged.
            SysStatusQueryResultVO marketStatus = new SysStatusQueryResultVO();

            SysStatusQueryResponseVO sysStatusRespVO = (SysStatusQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(sysStatusReqVO);
            if (sysStatusRespVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("系统状态查询出错，返回包为空");
            }
            else if (sysStatusRespVO.Result.RetCode < 0)
            {
                // The error text comes from SysErrorCode, keyed by the code's string form, and
                // replaces the server's message before logging.
                sysStatusRespVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(sysStatusRespVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("系统状态查询出错:{0}({1})", sysStatusRespVO.Result.RetMessage, sysStatusRespVO.Result.RetCode.ToString()));
            }
            else
            {
                // On success the response's own Result object is returned, so it carries the
                // server's RetCode and message along with the status.
                marketStatus = sysStatusRespVO.Result;
            }
            return marketStatus;
        }
        #endregion
    }
}

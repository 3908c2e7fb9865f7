/*
 * Queries the system status for the current user and returns a SysStatusQueryResultVO, directly or
 * through a callback on a thread-pool thread. QuerySysStatusInfo requires both login info and the
 * user's cached UserDataVO. It sends a request carrying the user ID and session, and passes back
 * the response's Result only when RetCode is non-negative. On a null response or error code it
 * returns a new empty result instead. The sync wrapper logs exceptions and returns an empty
 * result. The async worker calls QuerySysStatusInfo directly and, if the query throws, gives the
 * callback an empty result.
 */
using System;
using System.Threading;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 系统状态查询业务类
    /// 
    /// 内部业务流程：
    /// 1.构造查询request
    /// 2.调用通讯模块，发送request包
    /// 3.处理response
    /// 4.返回最终系统状态查询结果
    /// </summary>
    public class SysStatusQueryService
    {
        /// <summary>
        /// 系统状态同步查询
        /// </summary>
        /// <returns>系统状态查询结果</returns>
        public SysStatusQueryResultVO QuerySysStatusBySync()
        {
            try
            {
                return QuerySysStatusInfo();
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // Exceptions never reach the caller of the sync method; they become an empty
                // result after logging.
                return new SysStatusQueryResultVO();
            }
        }

        /// <summary>
        /// 系统状态异步查询
        /// </summary>
        /// <param name="callback">查询回调函数</param>
        public void QuerySysStatusByAsync(WaitCallback callback)
        {
            // 判断是否有回调函数
            if (null == callback)
            {
                throw new ArgumentException("系统状态异步查询出错，参数callback值为空");
            }

            // No request condition is needed, so only the callback is stored in the state.
            WaitCallStateVO SysStatusState = new WaitCallStateVO();
            SysStatusState.CallBack = callback;
            WaitCallback SysStatusStateInfo= new WaitCallback(QuerySysStatusInfoState);
            ThreadPool.QueueUserWorkItem(SysStatusStateInfo, SysStatusState);
        }

        /// <summary>
        /// 异步查询回调函数
        /// </summary>
        /// <param name="o"></param>
        private void QuerySysStatusInfoState(object o)
        {
            if (null == o)
            {
                throw new ArgumentException("系统状态异步查询出错，参数为空");
            }

            WaitCallStateVO SysStatusState          = (WaitCallStateVO)o;
            // This stays null until QuerySysStatusInfo returns. The catch uses it to tell a failed
            // query (still null, so send an empty result) from a callback that threw (already set,
            // so do not call it again).
            SysStatusQueryResultVO SysStatusQueryResultVO = null;
            try
            {
                SysStatusQueryResultVO = QuerySysStatusInfo();
                
                // 调用业务处理类回调函数
                SysStatusState.CallBack(SysStatusQueryResultVO);
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                if (null == SysStatusQueryResultVO)
                {
                    try
                    {
                        // The fallback callback gets its own try, so an exception from it is only
                        // logged.
                        SysStatusState.CallBack(new SysStatusQueryResultVO());
                    }
                    catch (Exception callBackEx)
                    {
                        QuoteMemoryData.GetInstance().QuoteLogger.Error(callBackEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 发送系统状态查询请求
        /// </summary>
        /// <returns>系统状态查询结果Vo</returns>
        private SysStatusQueryResultVO QuerySysStatusInfo()
        {
            #region 生成系统状态查询request
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == curUserInfo)
            {
                throw new Exception("系统状态查询出错，用户信息为空");
            }

            // The query is refused unless the current user already has a UserDataVO in
            // QuoteMemoryData.
            UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (null == userData)
            {
                throw new Exception("系统状态查询出错，内存中没有用户数据");
            }

            SysStatusQueryRequestVO requestVO   = new SysStatusQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            // The default empty result is what a null response or a negative RetCode returns.
            SysStatusQueryResultVO resultVO = new SysStatusQueryResultVO();
            SysStatusQueryResponseVO responseVO
                                            = (SysStatusQueryResponseVO)
                                                QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(requestVO);
            if (null == responseVO)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("系统状态查询出错，返回包为空");
            }
            // 判断系统状态返回包的状态
            else if (responseVO.Result.RetCode < 0)
            {
                // The translated message only goes to the log. The failed Result is discarded and
                // the empty default is returned, so callers cannot see the error code.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("系统状态查询出错:{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // On success, the response's own Result object is returned as the status.
                resultVO = responseVO.Result;
            }
            return resultVO;
            #endregion
        }
    }
}

/*
 * Queries the server's system time for the logged-in user, either blocking or on a thread pool
 * thread, and chains successive requests on the same instance through lastSystimeNumber. A reply's
 * nonzero Result.Number is kept, and the next request carries it, encrypted by the shared Encrypt
 * object, as EncryptCode. A null reply, a null Result or a zero Number resets the chain, so the
 * next request goes without a code. The sync wrapper logs exceptions and returns a newly
 * constructed response, and the async path hands the sync result to the callback.
 */
using System;
using System.Threading;
using SYSCommon.VO.CommonVO;
using QuoteService.VO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon.Library;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
namespace QuoteService.Service
{
    /// <summary>
    /// 系统时间查询服务类
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// Holds the Number from the previous reply on this instance, with 0 meaning none. Every
        /// QuerySysTimeInfo call reads and writes it, including calls running on thread pool
        /// threads.
        /// </summary>
        int lastSystimeNumber = 0;
        #region "系统时间同步查询"
        /// <summary>
        /// 系统时间同步查询
        /// </summary>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            // Returns the server's reply, null when none arrived, or a new SysTimeQueryResponseVO
            // after a caught exception, so callers check RetCode on the result.
            try
            {
                SysTimeQueryResponseVO sysTimeRespVO = QuerySysTimeInfo();
                return sysTimeRespVO;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
            return new SysTimeQueryResponseVO();
        }
        #endregion
        #region "系统时间异步查询"
        /// <summary>
        /// 系统时间异步查询
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("系统时间异步查询出错，参数callback值为空");
            }
            // No condition is needed, so only the callback is passed to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;            
            WaitCallback queueCallBack = new WaitCallback(QuerySysTimeInfoState);
            ThreadPool.QueueUserWorkItem(queueCallBack, waitCallStateVO);
        }
        /// <summary>
        /// 系统时间异步查询线程处理
        /// </summary>
        /// <param name="o">时间查询状态</param>
        private void QuerySysTimeInfoState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("系统时间异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The callback receives whatever the sync call returns, which may be null.
                SysTimeQueryResponseVO sysTimeRespVO = QuerySysTimeBySync();
                waitCallStateVO.CallBack(sysTimeRespVO);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }
        #endregion
        #region "系统时间查询处理"
        /// <summary>
        /// 系统时间查询处理
        /// </summary>
        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                throw new Exception("系统时间查询出错，用户信息为空");
            }
            // UserDataVO is only checked for presence here; a missing one throws and the sync
            // wrapper turns that into a logged error.
            UserDataVO userDataVO = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                throw new Exception("系统时间查询出错，内存中没有用户数据");
            }
            //实例化请求报文VO
            SysTimeQueryRequestVO sysTimeReqVO = new SysTimeQueryRequestVO();
            //已经与交易服务器建立了连接，直接设置用户名和对应得服务器中的SessionID
            sysTimeReqVO.UserID = curUserInfoVO.UserID;
            sysTimeReqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;
            // For example, if the last reply had Number 12345, this request's EncryptCode is
            // Encrpt(12345) as a string; on the first call, or after a reset, EncryptCode stays
            // unset.
            if (lastSystimeNumber != 0)
            {
                sysTimeReqVO.EncryptCode = SYSCommon.CommonMemoryData.GetInstance().Encrypt.Encrpt(lastSystimeNumber).ToString();
            }
            //获取报价响应报文VO
            SysTimeQueryResponseVO sysTimeRespVO = (SysTimeQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(sysTimeReqVO);
            if (sysTimeRespVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("系统时间查询出错，返回包为空");
            }
            else if (sysTimeRespVO.RetCode < 0)
            {
                sysTimeRespVO.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(sysTimeRespVO.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error("系统时间查询出错:" + sysTimeRespVO.RetMessage.ToString() + "(" + sysTimeRespVO.RetCode.ToString() + ")");
            }
            // This runs even when RetCode was negative, so a failed reply with a nonzero Number
            // still advances the chain.
            if (sysTimeRespVO!=null&&sysTimeRespVO.Result!=null&&sysTimeRespVO.Result.Number != 0)
            {
                lastSystimeNumber = (int)sysTimeRespVO.Result.Number;
            }
            else
            {
                lastSystimeNumber = 0;
            }
            return sysTimeRespVO;
        }
        #endregion
    }
}

/*
 * Queries the trading system's clock for the current user, either blocking or on a thread-pool
 * thread, and carries a number from each reply into the next request. QuerySysTimeInfo requires
 * both the logged-in user's info and an entry for that user in ReactMemoryData's user table, and
 * then sends the request through ReactCommunicate. When the previous reply held a non-zero Number,
 * that number is passed through CommonMemoryData's Encrypt and sent as EncryptCode. A failed or
 * empty reply resets the number to zero. The asynchronous path calls the synchronous method and so
 * shares its error handling.
 */
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;
using UtilLog.Log;

namespace ReactService.Service
{
    /// <summary>
    /// 系统时间查询
    /// </summary>
    public class SysTimeQueryService
    {
        /// <summary>
        /// Holds the Number from the last usable reply for this service instance. Zero means there
        /// is none, so the next request goes out without EncryptCode. The chain carries over only
        /// while the same instance is reused.
        /// </summary>
        private int lastSystimeNumber;
        /// <summary>
        /// 系统时间同步查询
        /// </summary>
        /// <returns>外部交易系统系统时间查询应答类</returns>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            try
            {
                SysTimeQueryResponseVO sysTimeQueryResVO = QuerySysTimeInfo();
                return sysTimeQueryResVO;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new SysTimeQueryResponseVO();
            }
        }

        /// <summary>
        /// 系统时间异步查询
        /// </summary>
        /// <param name="callback">外部交易系统系统时间查询应答类回调方法</param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("系统时间异步查询出错，参数callback值为空");
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            WaitCallback waitcb = new WaitCallback(QuerySysTimeInfoState);
            ThreadPool.QueueUserWorkItem(waitcb, state);
        }

        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="o"></param>
        private void QuerySysTimeInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("系统时间异步查询出错，参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                // Because this goes through QuerySysTimeBySync, query failures are already logged
                // and replaced with an empty response, so the callback is still invoked in that
                // case.
                SysTimeQueryResponseVO sysTimeQueryResVO = QuerySysTimeBySync();
                state.CallBack(sysTimeQueryResVO);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }

        }

        /// <summary>
        /// 系统时间查询
        /// </summary>
        /// <returns>外部交易系统系统时间查询应答类</returns>
        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("系统时间查询出错，用户信息为空");
            }

            // Unlike the other queries, this one also needs the current user's entry in the shared
            // user table. Without that entry the query throws before any request is sent.
            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("系统时间查询出错，内存中没有用户数据");
            }

            SysTimeQueryRequestVO sysTimeQueryReqVO = new SysTimeQueryRequestVO();
            sysTimeQueryReqVO.UserID = userInfo.UserID;
            sysTimeQueryReqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // For example, if the previous reply carried Number 1234, this request sends the
            // encrypted form of 1234 as text. After a reply whose Number was 0 or missing, no code
            // is sent.
            if (lastSystimeNumber != 0)
            {
                sysTimeQueryReqVO.EncryptCode = CommonMemoryData.GetInstance().Encrypt.Encrpt(lastSystimeNumber).ToString();
            }
            SysTimeQueryResponseVO sysTimeQueryResVO = (SysTimeQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(sysTimeQueryReqVO);
            if (sysTimeQueryResVO != null)
            {
                // Here the return code is on the response itself, not on a Result object.
                if (sysTimeQueryResVO.RetCode < 0)
                {
                    sysTimeQueryResVO.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(sysTimeQueryResVO.RetCode.ToString());
                    ReactMemoryData.GetInstance().ReactLogger.Error(String.Format("系统时间查询出错:{0}({1})", sysTimeQueryResVO.RetMessage.ToString(), sysTimeQueryResVO.RetCode.ToString()));
                }
            }
            else
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("系统时间查询出错，返回包为空");
            }
            // A missing response, a missing Result or a zero Number clears the carried value. One
            // failed query therefore breaks the chain until a later reply supplies a new non-zero
            // Number, which is cast to int before it is kept.
            if (sysTimeQueryResVO != null && sysTimeQueryResVO.Result != null && sysTimeQueryResVO.Result.Number != 0)
            {
                lastSystimeNumber = (int)sysTimeQueryResVO.Result.Number;
            }
            else
            {
                lastSystimeNumber = 0;
            }
            return sysTimeQueryResVO;
        }

    }
}

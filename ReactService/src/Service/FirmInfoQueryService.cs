/*
 * Fetches details of the firm the logged-in trader belongs to, either synchronously or on a
 * thread-pool thread. QueryFirmInfo sends a request with the current user's ID and session ID over
 * ReactMemoryData's ReactCommunicate. It returns the server's result, or an empty
 * FirmInfoQueryResultVO when the reply is missing or carries a negative code. The synchronous path
 * returns that object and replaces any thrown exception with an empty one. The asynchronous path
 * first records the object through FirmInfoCollectionHandle and then passes it to the callback.
 */
using CommunicateInterface.Zenvovel.Interface;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService.Handle;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;
using UtilLog.Log;

namespace ReactService.Service
{
    /// <summary>
    /// 交易员所在会员信息查询服务类
    /// </summary>
    public class FirmInfoQueryService
    {
        /// <summary>
        /// 同步方法 
        /// </summary>
        /// <returns>交易员所在会员信息【FirmInfoQueryResultVO】</returns>
        public FirmInfoQueryResultVO QueryFirmInfoBySync()
        {
            try
            {
                FirmInfoQueryResultVO firmInfo = QueryFirmInfo();
                return firmInfo;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new FirmInfoQueryResultVO();
            }
        }
        /// <summary>
        /// 异步方法
        /// </summary>
        /// <param name="callback">交易员所在会员信息回调方法</param>
        public void QueryFirmInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("交易员所在会员信息异步查询出错，参数callback值为null");
            }

            // The state object carries only the callback to QueryFirmInfoState. No request
            // condition is needed because the query uses only the current user's login data.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            WaitCallback waitcb = new WaitCallback(QueryFirmInfoState);
            ThreadPool.QueueUserWorkItem(waitcb, state);
        }

        /// <summary>
        /// 异步请求方法
        /// </summary>
        /// <param name="o">交易员所在会员信息回调参数</param>
        private void QueryFirmInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("交易员所在会员信息异步查询出错，参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                FirmInfoQueryResultVO firmInfo = QueryFirmInfo();
                // A failed query also yields an empty object rather than null, so
                // FirmInfoCollectionAdd receives and records that empty object too.
                if (firmInfo != null)
                {
                    FirmInfoCollectionHandle.FirmInfoCollectionAdd(firmInfo);
                }
                state.CallBack(firmInfo);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交易员所在会员信息请求方法
        /// </summary>
        /// <returns>交易员所在会员信息【FirmInfoQueryResultVO】</returns>
        private FirmInfoQueryResultVO QueryFirmInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("交易员所在会员信息查询出错，用户信息为空");
            }


            FirmInfoQueryRequestVO firmInfoQueryReq = new FirmInfoQueryRequestVO();
            firmInfoQueryReq.UserID = userInfo.UserID;
            firmInfoQueryReq.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmInfoQueryResponseVO firmInfoQueryRes = (FirmInfoQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(firmInfoQueryReq);
            FirmInfoQueryResultVO firmInfo = new FirmInfoQueryResultVO();
            if (firmInfoQueryRes != null)
            {
                // Result holds the status code and, on success, the firm data as well, so that
                // same object is returned as the firm information.
                if (firmInfoQueryRes.Result.RetCode < 0)
                {
                    firmInfoQueryRes.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(firmInfoQueryRes.Result.RetCode.ToString());
                    ReactMemoryData.GetInstance().ReactLogger.Error(String.Format("交易员所在会员信息查询出错：{0}({1})", firmInfoQueryRes.Result.RetMessage, firmInfoQueryRes.Result.RetCode.ToString()));
                }
                else
                {
                    firmInfo = firmInfoQueryRes.Result;
                }
            }
            else
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交易员所在会员信息查询出错：返回包为空");
            }
            return firmInfo;
        }


    }
}

/*
 * Fetches the bank-contract records of the current logged-in user, either synchronously or on a
 * thread-pool thread that passes the response to a callback. The request needs only the user ID
 * and session ID from CommonMemoryData. It is sent only when BankMemoryData already holds a
 * UserDataVO for that user. The synchronous method logs any exception and returns an empty
 * response. The worker routes through it, so the worker's own catch mainly sees a failed state
 * cast or an exception from the callback.
 */
namespace BankService.Service
{
    using System;
    using System.Collections.Generic;
    using System.Net.Mime;
    using System.Threading;
    using BankProtocol.Zenvovel.VO.BankInfoVO;
    using BankProtocol.Zenvovel.VO.BankRequestVO;
    using BankProtocol.Zenvovel.VO.BankResponseVO;
    using BankService.Enum;
    using BankService.VO;
    using CommunicateInterface.Zenvovel.Interface;
    using CommunicateInterface.Zenvovel.VO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using SYSCommon;
    using SYSCommon.Library;
    using SYSCommon.VO;
    using SYSCommon.VO.CommonVO;


    public class RegestInfoQueryService
    {
        /// <summary>
        /// 查询签约信息的处理类(同步)
        /// </summary>
        public RegestInfoQueryResponseVO QueryRegestRecordsBySync()
        {
            try
            {
                RegestInfoQueryResponseVO response = QueryRegestRecords();

                return response;
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new RegestInfoQueryResponseVO();
            }
        }

        /// <summary>
        /// 查询签约信息的处理类(异步)
        /// </summary>
        /// <param name="callback">状态</param>
        public void QueryRegestRecordsByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步查询签约信息出错，参数callback值为空");
            }

            // No request condition is stored, since the query takes no parameters beyond the
            // current user.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryRegestRecordsState);

            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// Only reached through QueryRegestRecordsByAsync, which always passes a non-null state.
        /// </summary>
        private void QueryRegestRecordsState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询签约信息出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                RegestInfoQueryResponseVO response = QueryRegestRecordsBySync();
                waitCallState.CallBack(response);
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询签约信息
        /// </summary>
        /// <returns>响应VO</returns>
        private RegestInfoQueryResponseVO QueryRegestRecords()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询签约信息出错，用户信息为空");
            }

            // Precondition: the current user must have an entry in BankMemoryData's user table.
            // Otherwise no request is sent and an exception is raised.
            UserDataVO userDataVO = BankMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                throw new Exception("查询签约信息出错，没有在内存中找到用户数据");
            }

            RegestInfoQueryRequestVO request = new RegestInfoQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            // SessionID is converted to long through its text form; text that is not a valid long
            // raises FormatException, which the synchronous wrapper catches.
            request.SessionID = long.Parse(userInfoVO.UserLogoedInfo.SessionID.ToString());

            RegestInfoQueryResponseVO response = BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(request) as RegestInfoQueryResponseVO;

            List<RegestInfoVO> list = new List<RegestInfoVO>();

            if (response == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询签约信息出错，返回包为空");
                return response;
            }

            // A negative code, e.g. -4, gets its message replaced by the lookup for "-4"; the same
            // response object is returned on every path.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询签约信息出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
                return response;
            }
            else
            {
                if (response.ResultList.RegestInfoList != null)
                {
                    list = response.ResultList.RegestInfoList;
                }
            }

            return response;
        }
    }
}

/*
 * Asks the server for the current user's account holders and returns the typed reply.
 * BelongerQuery builds the request from the logged-in user held in CommonMemoryData and sends it
 * through the BankCommunicate shared on the BankMemoryData singleton, so that communicator must be
 * set and a user logged in first. BelongerQueryBySync wraps it so that exceptions become an empty
 * response. BelongerQueryByAsync queues BelongerQueryState on the thread pool, which runs the sync
 * wrapper and hands its result to the caller's WaitCallback.
 */
namespace BankService.Service
{
    using System;
    using System.Threading;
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

    /// <summary>
    /// Queries the account holders of the current user.
    /// </summary>
    public class BelongerQueryService
    {
        /// <summary>
        /// 所属人查询处理(同步)
        /// </summary>
        /// <returns>处理结果VO</returns>
        public BelongerQueryResponseVO BelongerQueryBySync()
        {
            try
            {
                BelongerQueryResponseVO response = BelongerQuery();
                return response;
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // An empty response stands for any caught exception.
                return new BelongerQueryResponseVO();
            }
        }

        /// <summary>
        /// 所属人查询处理(异步)
        /// </summary>
        public void BelongerQueryByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                // This throws on the caller's thread before anything is queued, so no callback
                // will ever run.
                throw new ArgumentException("异步所属人信息查询出错，参数callback值为空");
            }

            // Only the callback is stored, because the query takes all its input from the current
            // user.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(BelongerQueryState);

            // This returns at once, and the callback later runs on a thread-pool thread rather
            // than the caller's.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// Worker-thread entry; failures are logged and the callback then gets an empty response.
        /// </summary>
        private void BelongerQueryState(object o)
        {
            if (o == null)
            {
                // This sits outside the try below, so it would escape on the worker thread
                // unlogged.
                throw new ArgumentException("异步所属人信息查询出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                BelongerQueryResponseVO response = BelongerQueryBySync();
                // If the callback itself throws, the catch below logs the error and the callback
                // is not called again.
                waitCallState.CallBack(response);
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        private BelongerQueryResponseVO BelongerQuery()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("所属人信息查询出错，用户信息为空");
            }

            BelongerQueryRequestVO request = new BelongerQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            // A null UserLogoedInfo throws here, and BelongerQueryBySync turns that into an empty
            // response.
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // Null covers both no reply and a reply of another type.
            BelongerQueryResponseVO response = BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(request) as BelongerQueryResponseVO;
            if (response == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("所属人信息查询出错，返回包为空");
                // Callers of BelongerQueryBySync can therefore get null as well as an empty VO.
                return response;
            }

            // Negative codes are failures; the message is replaced with locally mapped text before
            // logging.
            if (response.Result.RetCode < 0)
            {
                // The negative code is used in its string form as the lookup key, e.g. -3 becomes
                // "-3".
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error(string.Format("所属人信息查询出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
                return response;
            }

            return response;
        }
    }
}

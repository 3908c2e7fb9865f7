/*
 * Asks the server for the current user's account type and returns the typed reply. QueryUserType
 * builds the request from the logged-in user held in CommonMemoryData and sends it through the
 * BankCommunicate shared on the BankMemoryData singleton, so both must be in place before any
 * call. QueryUserTypeBySync wraps it so that exceptions become an empty response.
 * QueryUserTypeByAsync queues QueryUserTypeState on the thread pool, which runs the sync wrapper
 * and passes its result to the caller's WaitCallback.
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
    /// Queries the current user's account type.
    /// </summary>
    public class UserTypeQueryService
    {
        /// <summary>
        /// 用户账户类型查询处理(同步)
        /// </summary>
        /// <returns>处理结果VO</returns>
        public UserTypeQueryResponseVO QueryUserTypeBySync()
        {
            try
            {
                UserTypeQueryResponseVO response = QueryUserType();
                return response;
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // An empty response stands for any caught exception.
                return new UserTypeQueryResponseVO();
            }
        }

        /// <summary>
        /// 用户账户类型查询处理(异步)
        /// </summary>
        public void QueryUserTypeByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                // This is checked on the caller's thread before queuing, so a null callback raises
                // an error here and nothing runs later.
                throw new ArgumentException("异步用户账户类型出错，参数callback值为空");
            }

            // No request condition is stored, since the query uses only the current user's ID and
            // session.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryUserTypeState);

            // This returns immediately, and the callback runs later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// Worker-thread entry; failures are logged and the callback then gets an empty response.
        /// </summary>
        private void QueryUserTypeState(object o)
        {
            if (o == null)
            {
                // This check is outside the try, so this exception is not logged by the catch
                // below.
                throw new ArgumentException("异步用户账户类型出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                UserTypeQueryResponseVO response = QueryUserTypeBySync();
                // An exception thrown by the callback is caught and logged below and is not passed
                // back to the caller.
                waitCallState.CallBack(response);
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        private UserTypeQueryResponseVO QueryUserType()
        {
            // The user is read when the worker runs, not when the call was queued.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询用户账户类型出错，用户信息为空");
            }

            UserTypeQueryRequestVO request = new UserTypeQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            // A null UserLogoedInfo throws here, and the sync wrapper then returns an empty
            // response.
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // Null covers both no reply and a reply of another type.
            UserTypeQueryResponseVO response = BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(request) as UserTypeQueryResponseVO;
            if (response == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询用户账户类型出错，返回包为空");
                // This returns null, so callers of QueryUserTypeBySync must handle null as well as
                // an empty VO.
                return response;
            }

            // Negative codes are failures; the message is replaced with local text and the
            // response still returned.
            if (response.Result.RetCode < 0)
            {
                // The code's string form is the lookup key, e.g. -3 becomes "-3".
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询用户账户类型出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
                return response;
            }

            return response;
        }
    }
}

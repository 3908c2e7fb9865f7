/*
 * Queries the current user's information over the shared communication interface, either
 * synchronously or on a thread-pool thread. QueryUserInfo builds the request from the current
 * user's ID and session ID and casts the reply. For a negative return code it swaps in the
 * SysErrorCode message and logs it. QueryUserInfoBySync turns any exception into a logged null.
 * The async path queues QueryUserInfoState, which calls that sync method and passes its result to
 * the callback.
 */
using System;
using UserInfoProtocol.Zenvovel.VO.UserInfoRequestVO;
using UserInfoProtocol.Zenvovel.VO.UserInfoResponseVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using CommunicateInterface.Zenvovel.Interface;
using System.Threading;
using SYSCommon.Library;

namespace UserInfoService.Service
{
    public class UserInfoQueryService
    {
      
        /// <summary>
        /// 同步查询用户信息请求
        /// </summary>
        /// <returns>用户信息集合</returns>
        public UserInfoQueryResponseVO QueryUserInfoBySync()
        {
            try
            {
                // Any exception from QueryUserInfo ends up in the catch below, including a missing
                // current user or an unset communication interface, so callers see only a response
                // or null.
                return QueryUserInfo();
            }
            catch (Exception e)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步查询用户信息
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryUserInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                // The check runs on the calling thread, so a missing callback is reported to the
                // caller rather than lost on a worker thread.
                throw new ArgumentException("异步查询用户信息出错，参数callback值为空");
            }
            WaitCallStateVO stateVo = new WaitCallStateVO();
            stateVo.CallBack = callback;
            // Returns at once; QueryUserInfoState later runs on a thread-pool thread, and the
            // callback is invoked there, not on the caller's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryUserInfoState), stateVo);
        }
        /// <summary>
        /// 异步查询用户信息回调函数
        /// </summary>
        /// <param name="o">参数</param>
        private void QueryUserInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询用户信息出错，参数为空");
            }
            try
            {
                WaitCallStateVO stateVo = (WaitCallStateVO)o;
                UserInfoQueryResponseVO userInfoResponse = QueryUserInfoBySync();
                stateVo.CallBack(userInfoResponse);
            }
            catch (Exception e)
            {
                // Failures in the callback are only logged; a failed query gives the callback null.
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
            }
        }
        /// <summary>
        /// 查询用户信息请求
        /// </summary>
        /// <returns>用户信息返回包</returns>
        private UserInfoQueryResponseVO QueryUserInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询用户信息出错，用户信息为空");
            }
            UserInfoQueryRequestVO userInfoRequestVONew = new UserInfoQueryRequestVO();
            userInfoRequestVONew.UserID = userInfoVO.UserID;
            // Both IDs are read from the shared current-user data when the query runs; for the
            // async path that is when the worker thread runs, not when QueryUserInfoByAsync was
            // called.
            userInfoRequestVONew.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            //通讯获取返回包
            UserInfoQueryResponseVO userInfoResponse = (UserInfoQueryResponseVO)UserInfoMemoryData.GetInstance().UserInfoCommunicate.GetRepsonseVOByRequestVO(userInfoRequestVONew);
            //记录请求日志信息
            if (userInfoResponse == null)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查询用户信息出错，返回包为空");
            }
            else
            {
                // A negative RetCode marks a server error, but the response is still returned,
                // with RetMessage overwritten by the text SysErrorCode maps that code to; for
                // example, a RetCode of -1 is looked up as the string "-1".
                if (userInfoResponse.Result.RetCode < 0)
                {
                    userInfoResponse.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(userInfoResponse.Result.RetCode.ToString());
                    UserInfoMemoryData.GetInstance().UserInfoLogger.Error(string.Format("查询用户信息出错:{0}({1})", userInfoResponse.Result.RetMessage.ToString(), userInfoResponse.Result.RetCode.ToString()));
                }
            }
            return userInfoResponse;
        }
    }
}

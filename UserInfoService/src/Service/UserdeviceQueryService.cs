/*
 * Fetches the current user's list of common devices over the shared communication interface,
 * either synchronously or on a thread-pool thread. UserdeviceQuery builds a request holding only
 * the current user's ID and session ID and casts the reply. For a negative return code it swaps in
 * the SysErrorCode message and logs it. UserdeviceQueryBySync turns any exception into a logged
 * null. UserdeviceQueryByAsync queues UserdeviceQueryState with just the callback; that method
 * calls UserdeviceQuery directly and passes its result to the callback, or null after an
 * exception.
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
    public class UserdeviceQueryService
    {
        /// <summary>
        /// 同步查询常用设备请求
        /// </summary>
        /// <returns>常用设备列表</returns>
        public UserdeviceQueryResponseVO UserdeviceQueryBySync()
        {
            try
            {
                // Exceptions such as a missing current user, null logon info or an unset
                // communication interface become a logged null here.
                return UserdeviceQuery();
            }
            catch (Exception e)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步查询设备列表
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void UserdeviceQueryByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步查询用户信息出错，参数callback值为空");
            }
            WaitCallStateVO stateVo = new WaitCallStateVO();
            stateVo.CallBack = callback;
            // No request data is queued; the worker builds the request from the current user when
            // it runs.
            ThreadPool.QueueUserWorkItem(new WaitCallback(UserdeviceQueryState), stateVo);
        }
        /// <summary>
        /// 异步查询设备列表回调函数
        /// </summary>
        /// <param name="o">参数</param>
        private void UserdeviceQueryState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询用户信息出错，参数为空");
            }
            // This cast sits outside both try blocks; on this path the state is always the
            // WaitCallStateVO queued by UserdeviceQueryByAsync.
            WaitCallStateVO stateVo = (WaitCallStateVO)o;
            UserdeviceQueryResponseVO userInfoResponse = null;
            try
            {
                userInfoResponse = UserdeviceQuery();
            }
            catch (Exception e)
            {
                // Exceptions from the query are logged, and the callback then receives null.
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
            }
            // A separate try keeps callback errors apart from query errors, so the callback is
            // called once whether or not the query threw.
            try
            {
                stateVo.CallBack(userInfoResponse);
            }
            catch (Exception e)
            {
                // Exceptions from the callback are logged only.
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
            }
        }
        /// <summary>
        /// 查询设备列表请求
        /// </summary>
        /// <returns>设备列表返回包</returns>
        private UserdeviceQueryResponseVO UserdeviceQuery()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查看常用设备出错，用户信息为空");
            }
            UserdeviceQueryRequestVO userInfoRequestVONew = new UserdeviceQueryRequestVO();
            userInfoRequestVONew.UserID = userInfoVO.UserID;
            userInfoRequestVONew.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            //通讯获取返回包
            UserdeviceQueryResponseVO userInfoResponse = (UserdeviceQueryResponseVO)UserInfoMemoryData.GetInstance().UserInfoCommunicate.GetRepsonseVOByRequestVO(userInfoRequestVONew);
            //记录请求日志信息
            if (userInfoResponse == null)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查看常用设备出错，返回包为空");
            }
            else
            {
                // Codes of 0 and above pass through unchanged; a negative code still returns the
                // response, so a caller can get a non-null result that reports failure.
                if (userInfoResponse.Result.RetCode < 0)
                {
                    userInfoResponse.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(userInfoResponse.Result.RetCode.ToString());
                    UserInfoMemoryData.GetInstance().UserInfoLogger.Error(string.Format("查看常用设备出错:{0}({1})", userInfoResponse.Result.RetMessage.ToString(), userInfoResponse.Result.RetCode.ToString()));
                }
            }
            return userInfoResponse;
        }
    }
}

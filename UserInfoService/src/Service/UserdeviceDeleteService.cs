/*
 * Asks the server to remove a device binding for the current user, either synchronously or on a
 * thread-pool thread. UserdeviceDelete copies the device fields from the caller's request into a
 * fresh request that carries the current user's ID and session ID. It sends that request through
 * the shared communication interface and logs null replies and negative return codes. The sync
 * method turns exceptions into a logged null. The async method stores the request and callback in
 * a WaitCallStateVO, and UserdeviceDeleteState calls UserdeviceDelete directly, then calls the
 * callback in a separate try.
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
    public class UserdeviceDeleteService
    {
        /// <summary>
        /// 同步删除设备绑定请求
        /// </summary>
        /// <param name="userdeviceDeleteRequestVO">请求条件</param>
        /// <returns>请求结果</returns>
        public UserdeviceDeleteResponseVO UserdeviceDeleteBySync(UserdeviceDeleteRequestVO userdeviceDeleteRequestVO)
        {
            try
            {
                // A server error code comes back as a response object, so callers must check
                // Result.RetCode; a failed request gives null.
                return UserdeviceDelete(userdeviceDeleteRequestVO);
            }
            catch (Exception e)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// 异步删除设备绑定请求
        /// </summary>
        /// <param name="userdeviceDeleteRequestVO">请求条件</param>
        /// <param name="callback">回调函数</param>
        public void UserdeviceDeleteByAsync(UserdeviceDeleteRequestVO userdeviceDeleteRequestVO, WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步删除设备绑定出错，参数callback值为空");
            }
            WaitCallStateVO stateVo = new WaitCallStateVO();
            // Only the request reference and the callback are stored in the state object;
            // UserdeviceDeleteState reads the request back from RequestCondition on the worker
            // thread.
            stateVo.RequestCondition = userdeviceDeleteRequestVO;
            stateVo.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(UserdeviceDeleteState), stateVo);
        }
        /// <summary>
        /// 异步删除设备绑定回调函数
        /// </summary>
        /// <param name="o">参数</param>
        private void UserdeviceDeleteState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步删除设备绑定出错，参数为空");
            }
            // Declared outside the try so that the callback can still be called, with a null
            // response, when the request throws after the cast has succeeded.
            WaitCallStateVO stateVo = null;
            UserdeviceDeleteResponseVO userInfoResponse = null;
            try
            {
                stateVo = (WaitCallStateVO)o;
                UserdeviceDeleteRequestVO userInfoRequestVO = (UserdeviceDeleteRequestVO)stateVo.RequestCondition;
                userInfoResponse = UserdeviceDelete(userInfoRequestVO);
            }
            catch (Exception e)
            {
                // Errors thrown by the request are logged, and the callback then receives null.
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
            }
            // stateVo stays null only when the cast at the start of the try failed; in that case
            // there is no callback to call, so the method just returns.
            if (stateVo == null)
            {
                return;
            }
            try
            {
                stateVo.CallBack(userInfoResponse);
            }
            catch (Exception e)
            {
                // Errors thrown by the callback are only logged.
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error(e.Message.ToString());
            }
        }
        /// <summary>
        /// 设备绑定删除请求
        /// </summary>
        /// <param name="userdeviceDeleteRequestVO">请求条件</param>
        /// <returns>设备绑定删除返回包</returns>
        private UserdeviceDeleteResponseVO UserdeviceDelete(UserdeviceDeleteRequestVO userdeviceDeleteRequestVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("删除设备绑定出错，用户信息为空");
            }
            // A new request is built rather than sending the caller's object: only DeviceID and
            // CurLogonDevice are taken from it, while UserID and SessionID always come from the
            // current user.
            UserdeviceDeleteRequestVO userInfoRequestVONew = new UserdeviceDeleteRequestVO();
            userInfoRequestVONew.UserID = userInfoVO.UserID;
            // A null request throws here, and both the sync wrapper and the worker catch and log
            // that exception.
            userInfoRequestVONew.DeviceID = userdeviceDeleteRequestVO.DeviceID;
            userInfoRequestVONew.CurLogonDevice = userdeviceDeleteRequestVO.CurLogonDevice;
            userInfoRequestVONew.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            //通讯获取返回包
            UserdeviceDeleteResponseVO userInfoResponse = (UserdeviceDeleteResponseVO)UserInfoMemoryData.GetInstance().UserInfoCommunicate.GetRepsonseVOByRequestVO(userInfoRequestVONew);
            //记录请求删除日志信息
            if (userInfoResponse == null)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("删除设备绑定出错，返回包为空");
            }
            else
            {
                // A RetCode of 0 or above is returned untouched and unlogged; only negative codes
                // get their RetMessage replaced by the SysErrorCode lookup and are logged.
                if (userInfoResponse.Result.RetCode < 0)
                {
                    userInfoResponse.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(userInfoResponse.Result.RetCode.ToString());
                    UserInfoMemoryData.GetInstance().UserInfoLogger.Error(string.Format("删除设备绑定出错:{0}({1})", userInfoResponse.Result.RetMessage.ToString(), userInfoResponse.Result.RetCode.ToString()));
                }
            }
            return userInfoResponse;
        }
    }
}

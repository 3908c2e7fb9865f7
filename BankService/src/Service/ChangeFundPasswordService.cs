/*
 * Changes the current user's fund password by sending the old and new password, with the user's ID
 * and session ID, as a request packet through the shared bank communication object.
 * ChangeFundPasswordBySync wraps the private ChangeFundPassword and turns any exception into a
 * logged error and an empty response. ChangeFundPasswordByAsync checks its arguments on the
 * caller's thread and queues ChangeFundPasswordState on the thread pool. That method runs the
 * synchronous path and hands the result to the callback. A current user must be set in
 * CommonMemoryData before either path runs, or the call ends with an empty response.
 */
using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;

namespace BankService.Service
{
    public class ChangeFundPasswordService
    {
        #region 修改资金密码(同步)
        /// <summary>
        /// 修改资金密码(同步)
        /// </summary>
        /// <returns>修改资金密码响应包</returns>
        public ChangeFundPasswordResponseVO ChangeFundPasswordBySync(ChangeFundPasswordConditionVO changeFundPasswordConditionVO)
        {
            // The null check is outside the try, so a missing condition reaches the caller as an
            // ArgumentException instead of being logged.
            if (changeFundPasswordConditionVO == null)
            {
                throw new ArgumentException("同步修改资金密码出错，参数changeFundPasswordConditionVO值为空");
            }
            // Callers can get the server's response, or null when the communication layer returned
            // nothing, or a new empty response when anything below threw.
            try
            {
                ChangeFundPasswordResponseVO changeFundPasswordResVO = this.ChangeFundPassword(changeFundPasswordConditionVO);
                return changeFundPasswordResVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new ChangeFundPasswordResponseVO();
            }
        }
        #endregion
        
        #region 修改资金密码(异步)
        /// <summary>
        /// 修改资金密码(异步)
        /// </summary>
        /// <param name="changeFundPasswordConditionVO">请求条件信息</param>
        /// <param name="callback">回调方法</param>
        public void ChangeFundPasswordByAsync(ChangeFundPasswordConditionVO changeFundPasswordConditionVO, WaitCallback callback)
        {
            // Both arguments are checked here on the caller's thread, so bad input throws at once
            // instead of inside the queued work item.
            if (changeFundPasswordConditionVO == null)
            {
                throw new ArgumentException("异步修改资金密码出错，参数changeFundPasswordConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步修改资金密码出错，参数callback值为空");   
            }
            // QueueUserWorkItem passes only one state argument, so this object carries both the
            // callback and the request condition to the pool thread.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = changeFundPasswordConditionVO;
            WaitCallback waitCallback = new WaitCallback(ChangeFundPasswordState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 修改资金密码(异步)
        /// </summary>
        /// <param name="o">WaitCallStateVO类型的异步状态对象</param>
        private void ChangeFundPasswordState(object o)
        {
            // The async entry point always queues a new WaitCallStateVO, so this branch is only
            // reached if the method is queued some other way, and the throw is outside the try.
            if (o == null)
            {
                throw new ArgumentException("异步修改资金密码出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ChangeFundPasswordConditionVO changeFundPasswordConditionVO = (ChangeFundPasswordConditionVO)waitCallStateVO.RequestCondition;
                // Through the sync wrapper, a negative server code arrives with its local message
                // already set, and a null reply reaches the callback as null.
                ChangeFundPasswordResponseVO changeFundPasswordResVO = ChangeFundPasswordBySync(changeFundPasswordConditionVO);
                waitCallStateVO.CallBack(changeFundPasswordResVO);
            }
            catch (Exception ex)
            {
                // If the change throws, the callback has already got an empty response.
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }
        #endregion
        
        #region 修改资金密码
        /// <summary>
        /// 修改资金密码
        /// </summary>
        /// <returns>修改资金密码响应包</returns>
        private ChangeFundPasswordResponseVO ChangeFundPassword(ChangeFundPasswordConditionVO changeFundPasswordReqVO)
        {
            // The user is read from the process-wide CommonMemoryData singleton when this runs,
            // not when an async call was queued.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("修改资金密码出错，用户信息为空");
            }

            ChangeFundPasswordRequestVO changeFundPasswordReqPacketVO = new ChangeFundPasswordRequestVO();
            changeFundPasswordReqPacketVO.UserID = userInfo.UserID;
            changeFundPasswordReqPacketVO.NewPassword = changeFundPasswordReqVO.NewPassword;
            changeFundPasswordReqPacketVO.OldPassword = changeFundPasswordReqVO.OldPassword;
            changeFundPasswordReqPacketVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //进行网络通讯，获取修改资金密码返回信息结果集
            ChangeFundPasswordResponseVO changeFundPasswordResVO = (ChangeFundPasswordResponseVO)(BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(changeFundPasswordReqPacketVO));
            // A null reply is only logged and is still returned, so the caller receives null
            // rather than an empty response object.
            if (changeFundPasswordResVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("修改资金密码出错，返回包为空");
            }
            else 
            {
                // Only negative return codes count as errors; zero and positive codes keep
                // whatever message the server sent.
                if (changeFundPasswordResVO.Result.RetCode < 0)
                {
                    // The server's message is replaced by a local one looked up by the code's
                    // string form, so a RetCode of -3 is looked up as "-3".
                    changeFundPasswordResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(changeFundPasswordResVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("修改资金密码出错:{0}({1})",
                                                  changeFundPasswordResVO.Result.RetMessage.ToString(),
                                                  changeFundPasswordResVO.Result.RetCode.ToString()));
                }
            }
            return changeFundPasswordResVO;
        }
        #endregion
    }
}

/*
 * Sends a change-user-info request for the logged-in user to the bank communicator, either
 * blocking on the caller's thread or on a thread-pool worker that hands the result to a callback.
 * Both public entry points check their arguments and then go through ChangeUserInfo.
 * ChangeUserInfo merges the caller's condition with the current user's ID and session, sends the
 * request, and rewrites the message of any negative return code. Exceptions along the way are
 * logged and turned into an empty response. Callers therefore see the server's response, null when
 * nothing came back, or a fresh empty response object.
 */
using System;

using BankProtocol.Zenvovel.VO.BankResponseVO;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankService.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankService.Service
{
    #region 变更用户信息服务类

    /// <summary>
    /// 变更用户信息服务类
    /// </summary>
    public class ChangeUserInfoService
    {
        #region 同步方法（变更用户信息方法）

        /// <summary>
        /// 同步发送变更用户信息请求
        /// </summary>
        /// <returns>返回包</returns>
        public BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO ChangeUserInfoBySync(ChangeUserInfoConditionVO changeUserInfoConditionVO)
        {
            // A null condition is rejected before the try block, so this ArgumentException reaches
            // the caller instead of being logged and swallowed.
            if (changeUserInfoConditionVO == null)
            {
                throw new ArgumentException("同步修改用户信息出错，参数changeUserInfoConditionVO值为空");
            }

            try
            {
                BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO changeUserInfoResponseVO = ChangeUserInfo(changeUserInfoConditionVO);

                return changeUserInfoResponseVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Any exception from ChangeUserInfo, such as having no logged-in user, ends here.
                // The caller gets a new empty response instead of the exception and should not
                // read it as a server reply.
                return new BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO();
            }
        }

        #endregion

        #region 异步方法（变更用户信息方法）

        /// <summary>
        /// 异步变更用户信息
        /// </summary>
        /// <param name="changeUserInfoConditionVO">变更用户信息条件VO</param>
        /// <param name="callback">结果回调</param>
        public void ChangeUserInfoByAsync(ChangeUserInfoConditionVO changeUserInfoConditionVO, WaitCallback callback)
        {
            if (changeUserInfoConditionVO == null)
            {
                throw new ArgumentException("异步修改用户信息出错，参数changeUserInfoConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步修改用户信息出错，参数callback值为空");
            }
            else
            {
                // The thread pool passes a single argument to ChangeUserInfoState, so the
                // condition and callback travel together in one state object. The method returns
                // as soon as the work is queued, and the result arrives on a pool thread.
                WaitCallStateVO callStateVO = new WaitCallStateVO();
                callStateVO.CallBack = callback;
                callStateVO.RequestCondition = changeUserInfoConditionVO;

                WaitCallback wc = new WaitCallback(this.ChangeUserInfoState);

                ThreadPool.QueueUserWorkItem(wc, callStateVO);
            }
        }

        /// <summary>
        /// 异步方法发送变更用户信息请求执行
        /// </summary>
        /// <param name="o">变更用户信息状态VO</param>
        private void ChangeUserInfoState(Object o)
        {
            // ChangeUserInfoByAsync always passes a state object, so this branch is reached only
            // if the worker is queued some other way.
            if (o == null)
            {
                throw new ArgumentException("异步修改用户信息出错，参数为空");
            }
            else
            {
                WaitCallStateVO callStateVO = null;
                // This is set just before the callback runs. If the callback itself throws, the
                // exception is logged and the callback is not called a second time.
                bool callbackInvoked = false;
                try
                {
                    callStateVO = (WaitCallStateVO)o;

                    ChangeUserInfoConditionVO changeUserInfoConditionVO = (ChangeUserInfoConditionVO)callStateVO.RequestCondition;

                    // ChangeUserInfo is called directly rather than through ChangeUserInfoBySync,
                    // so its exceptions land in the catch below, which sends the callback an empty
                    // response itself.
                    BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO changeUserInfoResponseVO = ChangeUserInfo(changeUserInfoConditionVO);

                    callbackInvoked = true;
                    callStateVO.CallBack(changeUserInfoResponseVO);
                }
                catch (Exception ex)
                {
                    BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                    // If the cast of o failed, callStateVO is still null and no callback is made.
                    // A failure inside the fallback call is logged separately so it does not
                    // escape the pool thread.
                    if (!callbackInvoked && callStateVO != null && callStateVO.CallBack != null)
                    {
                        try
                        {
                            callStateVO.CallBack(new BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO());
                        }
                        catch (Exception cbEx)
                        {
                            BankMemoryData.GetInstance().BankLogger.Error(cbEx.Message.ToString());
                        }
                    }
                }
            }
        }

        #endregion

        #region 变更用户信息方法

        /// <summary>
        /// 变更用户信息方法
        /// </summary>
        /// <returns>变更用户信息返回包</returns>
        private BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO ChangeUserInfo(ChangeUserInfoConditionVO changeUserInfoConditionVO)
        {
            // The user ID and session come from the process-wide current user, not from the
            // condition, so the request always acts for whoever is logged in. With no user, an
            // exception is thrown.
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("修改用户信息出错，用户信息为空");
            }

            BankProtocol.Zenvovel.VO.BankRequestVO.ChangeUserInfoRequestVO requestVO = new BankProtocol.Zenvovel.VO.BankRequestVO.ChangeUserInfoRequestVO();

            requestVO.UserID = userInfo.UserID;
            requestVO.UserType = changeUserInfoConditionVO.UserType;
            requestVO.AccountName = changeUserInfoConditionVO.AccountName;
            requestVO.CardID = changeUserInfoConditionVO.CardID;
            requestVO.CardType = changeUserInfoConditionVO.CardType;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The communicator returns a general response object, which is cast to the change-info
            // type. A response of another type would throw InvalidCastException here.
            BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO responseVO = (BankProtocol.Zenvovel.VO.BankResponseVO.ChangeUserInfoResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(requestVO);

            if (responseVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("修改用户信息出错，返回包为空");
            }
            else
            {
                // Only negative codes count as errors; zero or positive codes are returned
                // unchanged. For RetCode -3, the message is replaced by the lookup for the string
                // "-3" and logged with the code in parentheses.
                if (responseVO.Result.RetCode < 0)
                {
                    responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());

                    BankMemoryData.GetInstance().BankLogger.Error(String.Format("修改用户信息出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
                }
            }
            // A null response is logged but not thrown, so the synchronous caller gets null here,
            // while an exception yields an empty object instead.
            return responseVO;
        }

        #endregion

    }
    #endregion
}

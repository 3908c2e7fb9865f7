/*
 * Updates the current user's identity data (user type, document type and number, account name) on
 * the bank side, either blocking or through a thread-pool callback. Both entries reject a null
 * condition VO. ChangeUserInfo adds the user ID and session from CommonMemoryData, sends the
 * request through BankMemoryData.BankCommunicate and attaches error text to negative return codes.
 * The sync entry returns an empty response on any exception. The async worker calls ChangeUserInfo
 * directly and substitutes an empty response itself when something fails before the callback runs.
 */
using System;

using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BankService.VO;

namespace BankService.Service
{
    /// <summary>
    /// 修改银行账户信息服务
    /// </summary>
    public class ChangeUserInfoService
    {
        #region public
        /// <summary>
        /// 修改银行账户信息(同步)
        /// </summary>
        /// <param name="changeUserInfoConditionVO">修改银行账户信息条件VO</param>
        /// <exception cref="ArgumentException"/>
        /// <returns>银行账户信息修改响应VO</returns>
        public ChangeUserInfoResponseVO ChangeUserInfoBySync(ChangeUserInfoConditionVO changeUserInfoConditionVO)
        {
            // Checked before the try, so a null condition throws to the caller instead of yielding
            // an empty response.
            if (changeUserInfoConditionVO == null)
            {
                throw new ArgumentException("同步修改银行账户信息出错，参数changeUserInfoConditionVO值为空");
            }
            try
            {
                ChangeUserInfoResponseVO changeUserInfoRspVO = ChangeUserInfo(changeUserInfoConditionVO);

                return changeUserInfoRspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Reached for a missing user, an unparsable UserType or a wrong reply type; a null
                // reply passes through as null.
                return new ChangeUserInfoResponseVO();
            }
        }

        /// <summary>
        /// 修改银行账户信息(异步)
        /// </summary>
        /// <param name="changeUserInfoConditionVO">修改银行账户信息条件VO</param>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void ChangeUserInfoByAsync(ChangeUserInfoConditionVO changeUserInfoConditionVO, WaitCallback callback)
        {
            if (changeUserInfoConditionVO == null)
            {
                throw new ArgumentException("异步修改银行账户信息出错，参数changeUserInfoConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步修改银行账户信息出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // Stored as object and cast back to ChangeUserInfoConditionVO in the worker.
            waitCallStateVO.RequestCondition = changeUserInfoConditionVO;
            
            WaitCallback waitCallback = new WaitCallback(ChangeUserInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        #endregion

        #region private
        /// <summary>
        /// 修改银行账户信息(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void ChangeUserInfoState(Object o)
        {
            // Outside the try, so an exception here is not logged by this method; the Async method
            // always supplies a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("异步修改银行账户信息出错，参数为空");
            }
            // Declared outside the try so the catch can still reach the callback; it stays null if
            // the cast of o fails, and then the fallback is skipped.
            WaitCallStateVO waitCallStateVO = null;
            // Set before the callback is invoked so that an exception thrown by the callback does
            // not trigger a second call with the empty fallback.
            bool callbackInvoked = false;
            try
            {
                waitCallStateVO = (WaitCallStateVO)o;
                ChangeUserInfoConditionVO changeUserInfoConditionVO = (ChangeUserInfoConditionVO)waitCallStateVO.RequestCondition;

                // Called directly rather than through the sync wrapper, so failures reach the
                // catch below.
                ChangeUserInfoResponseVO changeUserInfoRspVO = ChangeUserInfo(changeUserInfoConditionVO);

                // If the change throws, the error is logged and the callback gets an empty response.
                callbackInvoked = true;
                waitCallStateVO.CallBack(changeUserInfoRspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                if (!callbackInvoked && waitCallStateVO != null && waitCallStateVO.CallBack != null)
                {
                    // The fallback is a new, empty VO, the same result the sync entry returns on
                    // failure.
                    waitCallStateVO.CallBack(new ChangeUserInfoResponseVO());
                }
            }
        }

        /// <summary>
        /// 修改银行账户信息
        /// </summary> 
        /// <param name="changeUserInfoConditionVO">修改银行账户信息条件VO</param>        
        /// <returns>账户信息修改响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private ChangeUserInfoResponseVO ChangeUserInfo(ChangeUserInfoConditionVO changeUserInfoConditionVO)
        {
            // Throws when no user is logged in; the caller above catches it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("修改银行账户信息出错，用户信息为空");
            }
            ChangeUserInfoRequestVO changeUserInfoReqVO = new ChangeUserInfoRequestVO();
            changeUserInfoReqVO.UserID = userInfoVO.UserID;//用户ID
            // UserLogoedInfo is not null-checked; a null there throws NullReferenceException,
            // handled like any other failure by the callers.
            changeUserInfoReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            // Int32.Parse turns "1" into 1; null, non-numeric or out-of-range text throws and the
            // call ends with an empty response.
            changeUserInfoReqVO.UserType = Int32.Parse(changeUserInfoConditionVO.UserType);//用户类型
            changeUserInfoReqVO.CardType = changeUserInfoConditionVO.CardType;//证件类型
            changeUserInfoReqVO.CardID = changeUserInfoConditionVO.CardID;//证件号码
            changeUserInfoReqVO.AccountName = changeUserInfoConditionVO.AccountName;//账户名称

            // A reply of a type other than ChangeUserInfoResponseVO throws InvalidCastException at
            // this cast.
            ChangeUserInfoResponseVO changeUserInfoRspVO = (ChangeUserInfoResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(changeUserInfoReqVO);
            if (changeUserInfoRspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("修改银行账户信息出错，返回包为空");
                // A null reply is logged and returned as null rather than replaced.
                return changeUserInfoRspVO;
            }
            // Negative codes only: for RetCode -1 the message is replaced by the SysErrorCode text
            // under the key "-1" and logged together with the code.
            if (changeUserInfoRspVO.Result.RetCode < 0)
            {
                changeUserInfoRspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(changeUserInfoRspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("修改银行账户信息出错:" + changeUserInfoRspVO.Result.RetMessage.ToString() + "(" + changeUserInfoRspVO.Result.RetCode.ToString() + ")");
            }

            return changeUserInfoRspVO;
        }

        #endregion
    }
}

/*
 * Sends an edit of the current user's bank-account registration (account, card, identity, contact
 * details, fund password and site number) to the bank link, synchronously or through a thread-pool
 * callback. The public entries reject a null condition VO before any work starts. ChangeRegestInfo
 * copies the condition fields, plus the user ID and session from CommonMemoryData, into a
 * ChangeRegestInfoRequestVO, sends it through BankMemoryData.BankCommunicate and post-processes
 * the reply. The sync entry converts every exception into an empty response. The async worker
 * calls ChangeRegestInfo directly, supplies its own empty response on failure and avoids invoking
 * the callback twice.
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
    public class ChangeRegestInfoService
    {
        #region public
        /// <summary>
        /// 修改银行账户信息(同步)
        /// </summary>
        /// <param name="changeregestInfoConditionVO">修改银行账户信息条件VO</param>
        /// <exception cref="ArgumentException"/>
        /// <returns>银行账户信息修改响应VO</returns>
        public ChangeRegestInfoResponseVO ChangeRegestInfoBySync(ChangeRegestInfoConditionVO changeregestInfoConditionVO)
        {
            // Rejected before the try, so this ArgumentException reaches the caller instead of
            // becoming an empty response.
            if (changeregestInfoConditionVO == null)
            {
                throw new ArgumentException("同步修改账号信息出错，参数changeRegestInfoConditionVO值为空");
            }
            try
            {
                ChangeRegestInfoResponseVO changeRegestInfoRspVO = ChangeRegestInfo(changeregestInfoConditionVO);

                return changeRegestInfoRspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Covers a missing user, a non-numeric UserType and a reply of the wrong type; a
                // null reply is not replaced and comes back as null.
                return new ChangeRegestInfoResponseVO();
            }
        }

        /// <summary>
        /// 修改银行账户信息(异步)
        /// </summary>
        /// <param name="changeregestInfoConditionVO">修改银行账户信息条件VO</param>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void ChangeRegestInfoByAsync(ChangeRegestInfoConditionVO changeregestInfoConditionVO, WaitCallback callback)
        {
            // Both checks run on the caller's thread, so bad arguments fail before anything is
            // queued.
            if (changeregestInfoConditionVO == null)
            {
                throw new ArgumentException("异步修改账号信息出错，参数changeregestInfoConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步修改账号信息出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // The condition travels to the worker as RequestCondition and is cast back there, so
            // the two methods must agree on its type.
            waitCallStateVO.RequestCondition = changeregestInfoConditionVO;
            
            WaitCallback waitCallback = new WaitCallback(ChangeRegestInfoState);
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
        private void ChangeRegestInfoState(Object o)
        {
            // The Async method never passes null, and because this check is outside the try, an
            // exception here would escape this method unlogged.
            if (o == null)
            {
                throw new ArgumentException("异步修改账号信息出错，参数为空");
            }
            // Set just before the callback runs so that, if the callback itself throws, the catch
            // logs it without calling the callback a second time.
            bool callbackCalled = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ChangeRegestInfoConditionVO changeregestInfoConditionVO = (ChangeRegestInfoConditionVO)waitCallStateVO.RequestCondition;

                // Calls the private worker rather than the sync wrapper, so its exceptions land in
                // the catch below, which sends the fallback response.
                ChangeRegestInfoResponseVO changeRegestInfoRspVO = ChangeRegestInfo(changeregestInfoConditionVO);

                // If the change throws, the error is logged and the callback receives an empty response.
                callbackCalled = true;
                waitCallStateVO.CallBack(changeRegestInfoRspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // The type test covers the case where o was not a WaitCallStateVO and the cast
                // above threw; then there is no callback to reach and only the log entry remains.
                if (!callbackCalled && o is WaitCallStateVO && ((WaitCallStateVO)o).CallBack != null)
                {
                    ((WaitCallStateVO)o).CallBack(new ChangeRegestInfoResponseVO());
                }
            }
        }

        /// <summary>
        /// 修改银行账户信息
        /// </summary> 
        /// <param name="changeregestInfoConditionVO">修改银行账户信息条件VO</param>        
        /// <returns>账户信息修改响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private ChangeRegestInfoResponseVO ChangeRegestInfo(ChangeRegestInfoConditionVO changeregestInfoConditionVO)
        {
            // A missing user throws; whichever method above called this one catches it and
            // produces an empty response.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("修改账号信息出错，用户信息为空");
            }
            ChangeRegestInfoRequestVO changeregestInfoReqVO = new ChangeRegestInfoRequestVO();
            changeregestInfoReqVO.UserID = userInfoVO.UserID;//用户ID
            // UserLogoedInfo is dereferenced without a check, so if it is null the
            // NullReferenceException is handled the same way as a missing user.
            changeregestInfoReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            changeregestInfoReqVO.BankID = changeregestInfoConditionVO.BankID;//银行账户
            changeregestInfoReqVO.BankCardNumber = changeregestInfoConditionVO.BankCardNumber;//银行绑定卡号
            // Int32.Parse throws on null, non-numeric or out-of-range text: "2" becomes 2, while
            // "abc" raises FormatException and the call ends with an empty response.
            changeregestInfoReqVO.UserType = Int32.Parse(changeregestInfoConditionVO.UserType);//用户类型
            changeregestInfoReqVO.CardID = changeregestInfoConditionVO.CardID;//证件号码
            changeregestInfoReqVO.CardType = changeregestInfoConditionVO.CardType;//证件类型
            changeregestInfoReqVO.AccountName = changeregestInfoConditionVO.AccountName;//账户名称
            changeregestInfoReqVO.PhoneNumber = changeregestInfoConditionVO.PhoneNumber;//固定电话
            changeregestInfoReqVO.CellPhoneNumber = changeregestInfoConditionVO.CellPhoneNumber;//移动电话
            changeregestInfoReqVO.BoundEmail = changeregestInfoConditionVO.BoundEmail;//绑定邮箱

            changeregestInfoReqVO.FundPassword = changeregestInfoConditionVO.FundPassword;//资金密码

            changeregestInfoReqVO.BranchNo = changeregestInfoConditionVO.SubBunkName;//支付联行号

            changeregestInfoReqVO.BranchName = changeregestInfoConditionVO.SubBunkName;//开户行

            changeregestInfoReqVO.WebsiteNO = changeregestInfoConditionVO.WebsiteNumber;//线上站点编号

            // The reply is cast to ChangeRegestInfoResponseVO; a reply of another type throws
            // InvalidCastException, which the callers catch.
            ChangeRegestInfoResponseVO changeRegestInfoRspVO = (ChangeRegestInfoResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(changeregestInfoReqVO);
            if (changeRegestInfoRspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("修改账号信息出错，返回包为空");
                // A null reply is logged and returned as null, so the async callback can receive
                // null as well as a response.
                return changeRegestInfoRspVO;
            }
            // Only negative codes are treated as errors; for RetCode -4 the message becomes the
            // SysErrorCode text for the key "-4" and is logged with the code.
            if (changeRegestInfoRspVO.Result.RetCode < 0)
            {
                changeRegestInfoRspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(changeRegestInfoRspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("修改账号信息出错:" + changeRegestInfoRspVO.Result.RetMessage.ToString() + "(" + changeRegestInfoRspVO.Result.RetCode.ToString() + ")");
            }

            return changeRegestInfoRspVO;
        }

        #endregion
    }
}

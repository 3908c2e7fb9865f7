/*
 * Builds an account-release request for the current user, sends it through the bank link and
 * attaches message text to negative return codes. It takes no input beyond the user ID and session
 * read from CommonMemoryData.
 */
using System;

using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using BankService.VO;

namespace BankService.Service
{
    /// <summary>
    /// 账户解挂
    /// </summary>
    public class DeleteRegestBankService
    {
        #region private

        /// <summary>
        /// 账户解挂
        /// </summary> 
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private DeleteRegestBankResponseVO DeleteRegestBank()
        {
            // Throws rather than returning when no user is logged in; the exception propagates to
            // whoever calls this method.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("账户解挂出错，用户信息为空");
            }
            DeleteRegestBankRequestVO delRegestBankReqVO = new DeleteRegestBankRequestVO();
            delRegestBankReqVO.UserID = userInfoVO.UserID;//用户ID
            // UserLogoedInfo is dereferenced without a check, so a null there throws
            // NullReferenceException to the caller.
            delRegestBankReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            DeleteRegestBankResponseVO delRegestBankRspVO = 
                (DeleteRegestBankResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(delRegestBankReqVO);
            if (delRegestBankRspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("账户解挂出错，返回包为空");
                // A null reply is logged and then returned as null.
                return delRegestBankRspVO;
            }
            // Only negative codes are errors here; for RetCode -3 the message is replaced by the
            // SysErrorCode text under the key "-3" before logging.
            if (delRegestBankRspVO.Result.RetCode < 0)
            {
                delRegestBankRspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(delRegestBankRspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("账户解挂出错:" + delRegestBankRspVO.Result.RetMessage.ToString() + "(" + delRegestBankRspVO.Result.RetCode.ToString() + ")");
            }
            return delRegestBankRspVO;
        }

        #endregion
    }
}

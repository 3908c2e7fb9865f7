/*
 * Signs the current user up with a bank account by sending registration, identity, contact and
 * password data to the bank link, either blocking or through a thread-pool callback. Both entries
 * reject a null condition VO. RegestBank parses the user type, adds the user ID and session from
 * CommonMemoryData, sends the request through BankMemoryData.BankCommunicate, then logs the reply
 * and attaches error text to negative codes. The sync entry turns exceptions into an empty
 * response. The async worker reuses that entry on a pool thread and passes its result to the
 * callback.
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
    public class RegestBankService
    {
        #region RegestBank
        /// <summary>
        /// 执行签约(同步)
        /// </summary>
        /// <param name="regestBankConditionVO">执行签约条件VO</param>
        /// <exception cref="ArgumentException"/>
        /// <returns>签约响应VO</returns>
        public RegestBankResponseVO RegestBankBySync(RegestBankConditionVO regestBankConditionVO)
        {
            // Rejected before the try, so the ArgumentException reaches the caller instead of
            // becoming an empty response.
            if (regestBankConditionVO == null)
            {
                throw new ArgumentException("同步执行签约出错，参数regestBankConditionVO值为空");
            }
            try
            {
                RegestBankResponseVO bankfundsQrspVO = RegestBank(regestBankConditionVO);

                return bankfundsQrspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Reached for a missing user, an unparsable UserType or a reply of the wrong type.
                return new RegestBankResponseVO();
            }
        }

        /// <summary>
        /// 执行签约(异步)
        /// </summary>
        /// <param name="regestBankConditionVO">签约条件</param>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void RegestBankByAsync(RegestBankConditionVO regestBankConditionVO, WaitCallback callback)
        {
            if (regestBankConditionVO == null)
            {
                throw new ArgumentException("异步执行签约出错，参数regestBankConditionVO值为空");
            }
            // Both checks run on the caller's thread, so bad arguments fail before any work is
            // queued.
            if (callback == null)
            {
                throw new ArgumentException("异步执行签约出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // Carried to the worker as RequestCondition and cast back to RegestBankConditionVO
            // there.
            waitCallStateVO.RequestCondition = regestBankConditionVO;
            
            WaitCallback waitCallback = new WaitCallback(RegestBankState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// 执行签约(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void RegestBankState(Object o)
        {
            // Outside the try, so an exception here is not logged by this method; the Async method
            // always passes a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("执行签约出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                RegestBankConditionVO regestBankConditionVO = (RegestBankConditionVO)waitCallStateVO.RequestCondition;

                // The sync wrapper catches signing failures, so the catch below only sees a bad
                // cast or an exception from the callback, and the callback is not called again.
                RegestBankResponseVO bankfundsQrspVO = RegestBankBySync(regestBankConditionVO);

                // The callback may receive null for an empty reply, and an empty response if
                // RegestBank throws.
                waitCallStateVO.CallBack(bankfundsQrspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 执行签约
        /// </summary> 
        /// <param name="regestBankConditionVO">签约条件VO</param>        
        /// <returns>签约响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private RegestBankResponseVO RegestBank(RegestBankConditionVO regestBankConditionVO)
        {
            // Throws when no user is logged in; the sync wrapper catches it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("执行签约出错，用户信息为空");
            }
            RegestBankRequestVO regestBankReqVO = new RegestBankRequestVO();
            regestBankReqVO.UserID = userInfoVO.UserID;//用户ID
            regestBankReqVO.BankPassword = regestBankConditionVO.BankPassword;//银行密码
            regestBankReqVO.FundPassword = regestBankConditionVO.FundPassword;//资金密码
            regestBankReqVO.BankID = regestBankConditionVO.BankID;//银行账户
            regestBankReqVO.AccountName = regestBankConditionVO.AccountName;//账户名称
            regestBankReqVO.BankCardNumber = regestBankConditionVO.BankCardNumber;//银行绑定卡号
            regestBankReqVO.BoundEmail = regestBankConditionVO.BoundEmail;//绑定邮箱
            regestBankReqVO.PhoneNumber = regestBankConditionVO.PhoneNumber;//固定电话
            regestBankReqVO.CellPhoneNumber = regestBankConditionVO.CellPhoneNumber;//移动电话
            regestBankReqVO.CardID = regestBankConditionVO.CardID;//证件号码
            regestBankReqVO.CardType = regestBankConditionVO.CardType;//证件类型
            // Int32.Parse turns "1" into 1; null, non-numeric or out-of-range text throws and the
            // call ends with an empty response.
            regestBankReqVO.UserType = Int32.Parse(regestBankConditionVO.UserType);//用户类型
            regestBankReqVO.SubBankNumber = regestBankConditionVO.SubBankNumber;//支付联行号
            regestBankReqVO.SubBankName = regestBankConditionVO.SubBankName;//开户行
            // UserLogoedInfo is not null-checked, so a null there throws NullReferenceException,
            // caught by the wrapper.
            regestBankReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            // A reply of another type throws InvalidCastException at this cast.
            RegestBankResponseVO regestBankRspVO = (RegestBankResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(regestBankReqVO);
            if (regestBankRspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("执行签约出错，返回包为空");
                // A null reply is recorded at both Error and Info level and then returned as null.
                BankMemoryData.GetInstance().BankLogger.Info("执行签约出错，返回包为空");
                return regestBankRspVO;
            }
            // Only negative codes are errors; for RetCode -8 the message is replaced by the
            // SysErrorCode text for "-8" and logged.
            if (regestBankRspVO.Result.RetCode < 0)
            {
                regestBankRspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(regestBankRspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("执行签约出错:" + regestBankRspVO.Result.RetMessage.ToString() + "(" + regestBankRspVO.Result.RetCode.ToString() + ")");
            }
            // Every non-null reply, successful or not, also leaves an Info entry before it is
            // returned.
            if (regestBankRspVO != null)
            {
                BankMemoryData.GetInstance().BankLogger.Info("返回不为空");
            }
            return regestBankRspVO;
        }

        #endregion
    }
}

/*
 * Sends a deposit request (amount, bank account and password, fund account and password) for the
 * current user to the bank link, either blocking or through a thread-pool callback. Both entries
 * reject a null condition VO. InFunds parses the amount, adds the user ID and session from
 * CommonMemoryData, sends the request through BankMemoryData.BankCommunicate and attaches error
 * text to any nonzero return code. The sync entry turns exceptions into an empty response. The
 * async worker calls InFunds directly and sends an empty response to the callback when a failure
 * happens before the callback runs.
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
    public class InFundsService
    {
        #region InFunds
        /// <summary>
        /// 入金
        /// </summary>
        /// <param name="inFundsConditionVO">入金信息VO</param>
        /// <exception cref="ArgumentException"/>
        /// <returns>入金响应VO</returns>
        public InFundsResponseVO InFundsBySync(InFundsConditionVO inFundsConditionVO)
        {
            // Outside the try, so a null condition throws to the caller instead of producing an
            // empty response.
            if (inFundsConditionVO == null)
            {
                throw new ArgumentException("同步入金操作出错，参数inFundsConditionVO值为空");
            }
            try
            {
                InFundsResponseVO inFundsRspVO = InFunds(inFundsConditionVO);

                return inFundsRspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Reached for a missing user, an unparsable amount or a reply of the wrong type; a
                // null reply is returned as null.
                return new InFundsResponseVO();
            }
        }

        /// <summary>
        /// 入金(异步)
        /// </summary>
        /// <param name="inFundsConditionVO">入金信息VO</param>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void InFundsByAsync(InFundsConditionVO inFundsConditionVO, WaitCallback callback)
        {
            if (inFundsConditionVO == null)
            {
                throw new ArgumentException("异步入金操作出错，参数inFundsConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步入金操作出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // Carried to the worker as RequestCondition and cast back to InFundsConditionVO there.
            waitCallStateVO.RequestCondition = inFundsConditionVO;

            WaitCallback waitCallback = new WaitCallback(InFundsState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// 入金(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void InFundsState(Object o)
        {
            // Outside the try, so an exception here is not logged by this method; the Async method
            // always passes a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("异步入金操作出错，参数为空");
            }
            // Uses as before the try: if o is some other type the variable is null, the
            // RequestCondition access throws inside the try, and the null check in the catch then
            // skips the fallback.
            WaitCallStateVO waitCallStateVO = o as WaitCallStateVO;
            // Set just before the callback so that an exception thrown by the callback is only
            // logged, not answered with a second, empty callback.
            bool callbackInvoked = false;
            try
            {
                InFundsConditionVO inFundsConditionVO = (InFundsConditionVO)waitCallStateVO.RequestCondition;

                // Called directly, not through the sync wrapper, so its exceptions reach the catch
                // below.
                InFundsResponseVO inFundsRspVO = InFunds(inFundsConditionVO);

                // The callback receives the response when InFunds returns; a parse failure or
                // missing user passes an empty response instead.
                callbackInvoked = true;
                waitCallStateVO.CallBack(inFundsRspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                if (!callbackInvoked && waitCallStateVO != null && waitCallStateVO.CallBack != null)
                {
                    waitCallStateVO.CallBack(new InFundsResponseVO());
                }
            }
        }

        /// <summary>
        /// 入金
        /// </summary> 
        /// <param name="inFundsReqVO">入金条件VO</param>        
        /// <returns>入金响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private InFundsResponseVO InFunds(InFundsConditionVO inFundsReqVO)
        {
            // Throws when no user is logged in; the calling method catches it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("入金操作出错，用户信息为空");
            }
            InFundsRequestVO inFundsReq = new InFundsRequestVO();
            inFundsReq.UserID = userInfoVO.UserID;//用户ID
            // UserLogoedInfo is not null-checked, so a null there throws NullReferenceException to
            // the caller.
            inFundsReq.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            // Parsed with the current culture: "100.50" gives 100.5 where the decimal separator is
            // a dot; null or non-numeric text throws, and the call ends with an empty response.
            inFundsReq.AmountMoney = double.Parse(inFundsReqVO.AmountMoney);//入金金额
            inFundsReq.BankID = inFundsReqVO.BankID;//银行账号
            inFundsReq.BankPassword = inFundsReqVO.BankPassword;//银行密码
            inFundsReq.FundspoolNumber = inFundsReqVO.FundspoolNumber;//资金账号
            inFundsReq.FundPassword = inFundsReqVO.FundPassword;//资金密码
            // A reply of a type other than InFundsResponseVO throws InvalidCastException here.
            InFundsResponseVO inFundsRsp = (InFundsResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(inFundsReq);
            if (inFundsRsp == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("入金操作出错，返回包为空");
                // A null reply is logged and returned as null, so the async callback may receive
                // null.
                return inFundsRsp;
            }
            // Unlike the negative-only test used by the other services, any nonzero code counts as
            // an error here, so a positive code such as 5 also has its message replaced from
            // SysErrorCode under the key "5".
            if (inFundsRsp.Result.RetCode != 0)
            {
                inFundsRsp.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(inFundsRsp.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("入金操作出错:" + inFundsRsp.Result.RetMessage.ToString() + "(" + inFundsRsp.Result.RetCode.ToString() + ")");
            }
            return inFundsRsp;
        }

        #endregion
    }
}

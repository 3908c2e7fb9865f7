/*
 * Builds and sends a fund-allot request that names an out fund pool, an in fund pool, their
 * owners, the fund password and a transfer amount, for the current user, through the shared bank
 * communication object. FundsAllotBySync wraps the private FundsAllot and turns exceptions into a
 * logged error and an empty response. FundsAllotByAsync checks its arguments on the caller's
 * thread and queues FundsAllotState. That method calls FundsAllot directly and handles failures
 * itself, so the callback is invoked at most once, with the result or an empty response.
 */
using BankService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;

namespace BankService.Service
{
    public class FundsAllotService
    {
        #region 资金分配(同步)
        /// <summary>
        /// 资金分配(同步)
        /// </summary>
        /// <returns>资金分配响应包</returns>
        public BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO FundsAllotBySync(FundsAllotConditionVO fundsAllotConditionVO)
        {
            // Thrown before the try, so a null condition reaches the caller instead of being
            // logged.
            if (fundsAllotConditionVO == null)
            {
                throw new ArgumentException("同步资金分配出错，参数fundsAllotConditionVO值为空");
            }
            // A TransferMoney string that cannot be parsed throws inside FundsAllot and ends here
            // as a logged error and an empty response.
            try
            {
                BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO fundsAllotResVO = this.FundsAllot(fundsAllotConditionVO);
                return fundsAllotResVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO();
            }
        }
        #endregion
        
        #region 资金分配(异步)
        /// <summary>
        /// 资金分配(异步)
        /// </summary>
        /// <param name="fundsAllotConditionVO">请求条件信息</param>
        /// <param name="callback">回调方法</param>
        public void FundsAllotByAsync(FundsAllotConditionVO fundsAllotConditionVO, WaitCallback callback)
        {
            // Arguments are checked on the caller's thread so that invalid input throws before
            // anything is queued.
            if (fundsAllotConditionVO == null)
            {
                throw new ArgumentException("异步资金分配出错，参数fundsAllotConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步资金分配出错，参数callback值为空");   
            }
            // One state object carries the callback and the condition, since QueueUserWorkItem
            // passes a single state value.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = fundsAllotConditionVO;
            WaitCallback waitCallback = new WaitCallback(FundsAllotState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 资金分配(异步)
        /// </summary>
        /// <param name="o">WaitCallStateVO类型的异步状态对象</param>
        private void FundsAllotState(object o)
        {
            // FundsAllotByAsync always queues a new state object, so this throw, outside the try,
            // is not reached through it.
            if (o == null)
            {
                throw new ArgumentException("异步资金分配出错，参数为空");
            }
            // The flag is set just before the callback runs, so if the callback itself throws, the
            // catch logs it without calling the callback a second time.
            bool callbackInvoked = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                FundsAllotConditionVO fundsAllotConditionVO = (FundsAllotConditionVO)waitCallStateVO.RequestCondition;
                // FundsAllot is called directly, not through the sync wrapper, so its exceptions
                // reach the catch below where the callback is told about them.
                BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO fundsAllotResVO = this.FundsAllot(fundsAllotConditionVO);
                callbackInvoked = true;
                waitCallStateVO.CallBack(fundsAllotResVO);
            }
            catch (Exception ex)
            {
                // On failure, including a bad TransferMoney, the callback receives an empty response.
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // A safe cast is used so the handler does not throw again when the state object
                // was of another type; in that case the callback is skipped.
                WaitCallStateVO failedStateVO = o as WaitCallStateVO;
                if (!callbackInvoked && failedStateVO != null && failedStateVO.CallBack != null)
                {
                    failedStateVO.CallBack(new BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO());
                }
            }
        }
        #endregion
        
        #region 资金分配
        /// <summary>
        /// 资金分配
        /// </summary>
        /// <returns>资金分配响应包</returns>
        private BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO FundsAllot(FundsAllotConditionVO fundsAllotReqVO)
        {
            // The user comes from the shared CommonMemoryData singleton at the time this runs.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("资金分配出错，用户信息为空");
            }

            BankProtocol.Zenvovel.VO.BankRequestVO.FundsAllotRequestVO fundsAllotReqPacketVO = new BankProtocol.Zenvovel.VO.BankRequestVO.FundsAllotRequestVO();
            fundsAllotReqPacketVO.UserID = userInfo.UserID;
            fundsAllotReqPacketVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            fundsAllotReqPacketVO.FundPassword = fundsAllotReqVO.FundPassword;
            fundsAllotReqPacketVO.InFundspoolNumber = fundsAllotReqVO.InFundspoolNumber;
            fundsAllotReqPacketVO.OutFundspoolNumber = fundsAllotReqVO.OutFundspoolNumber;
            // double.Parse follows the current thread culture, so with a dot decimal separator
            // "100.5" becomes 100.5, while a null, empty or non-numeric string throws.
            fundsAllotReqPacketVO.TransferMoney = double.Parse(fundsAllotReqVO.TransferMoney);
            fundsAllotReqPacketVO.InFundspoolNumberBelongMan = fundsAllotReqVO.InFundspoolNumberBelongMan;
            fundsAllotReqPacketVO.OutFundspoolNumberBelongMan = fundsAllotReqVO.OutFundspoolNumberBelongMan;

            //进行网络通讯，获取资金分配返回信息结果集
            BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO fundsAllotResVO = (BankProtocol.Zenvovel.VO.BankResponseVO.FundsAllotResponseVO)(BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(fundsAllotReqPacketVO));
            // A null reply is logged and returned as null, so on the async path the callback
            // receives null.
            if (fundsAllotResVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("资金分配出错，返回包为空");
            }
            else 
            {
                // Only negative return codes are errors; zero and positive codes pass through with
                // the server's message.
                if (fundsAllotResVO.Result.RetCode < 0)
                {
                    // The message is looked up from the code as a string, so -2 is looked up as
                    // "-2".
                    fundsAllotResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(fundsAllotResVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("资金分配出错:{0}({1})",
                                                  fundsAllotResVO.Result.RetMessage.ToString(),
                                                  fundsAllotResVO.Result.RetCode.ToString()));
                }
            }
            return fundsAllotResVO;
        }
        #endregion
    }
}

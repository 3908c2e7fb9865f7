/*
 * Asks the bank side for the fee of a transfer into or out of a given bank for the current
 * logged-in user, either synchronously or on a thread-pool thread that passes the result to a
 * callback. QueryFee builds the request from the condition's bank ID, in/out type and amount,
 * together with the user and session IDs from CommonMemoryData. It then sends the request through
 * BankMemoryData.BankCommunicate. On failure, the synchronous path logs and returns an empty
 * response. The asynchronous path calls QueryFee directly and handles its exceptions itself.
 */
namespace BankService.Service
{
    using System;
    using System.Threading;
    using BankProtocol.Zenvovel.VO.BankRequestVO;
    using BankProtocol.Zenvovel.VO.BankResponseVO;
    using BankService.Enum;
    using BankService.VO;
    using CommunicateInterface.Zenvovel.Interface;
    using CommunicateInterface.Zenvovel.VO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using SYSCommon;
    using SYSCommon.Library;
    using SYSCommon.VO;
    using SYSCommon.VO.CommonVO;

    public class FeeQueryService
    {
        /// <summary>
        /// 查询手续费的处理类(同步)
        /// </summary>
        /// <param name="feeQueryConditionVO">输入条件VO</param>
        public FeeQueryResponseVO QueryFeeBySync(FeeQueryConditionVO feeQueryConditionVO)
        {
            if (feeQueryConditionVO == null)
            {
                throw new ArgumentException("同步查询手续费出错，参数FeeQueryConditionVO值为空");
            }

            try
            {
                // When the channel returns something other than a FeeQueryResponseVO, QueryFee
                // yields null, and that null is returned here unchanged.
                FeeQueryResponseVO response = QueryFee(feeQueryConditionVO);

                return response;
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new FeeQueryResponseVO();
            }
        }

        /// <summary>
        /// 查询手续费的处理类(异步)
        /// </summary>
        /// <param name="feeQueryConditionVO">输入条件VO</param>
        /// <param name="callback">状态</param>
        public void QueryFeeByAsync(FeeQueryConditionVO feeQueryConditionVO, WaitCallback callback)
        {
            if (feeQueryConditionVO == null)
            {
                throw new ArgumentException("异步查询手续费出错，参数FeeQueryConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询手续费出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = feeQueryConditionVO;
            // Arguments are validated before queuing, so a null argument raises on the caller's
            // thread rather than on the worker.
            WaitCallback waitCallback = new WaitCallback(QueryFeeState);

            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// Worker-thread entry; failures are logged, and the callback then gets an empty response.
        /// </summary>
        private void QueryFeeState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询手续费出错，参数为空");
            }

            // Marks that QueryFee finished. If the callback then throws, the catch only logs it,
            // so the callback is never invoked twice.
            bool queried = false;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                FeeQueryConditionVO feeQueryConditionVO = (FeeQueryConditionVO)waitCallState.RequestCondition;
                FeeQueryResponseVO response = QueryFee(feeQueryConditionVO);
                queried = true;
                waitCallState.CallBack(response);
            }
            catch (System.Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                if (!queried)
                {
                    // Guarded separately because the cast can fail again here or the callback
                    // itself can throw; either case is logged instead of escaping to the thread
                    // pool.
                    try
                    {
                        ((WaitCallStateVO)o).CallBack(new FeeQueryResponseVO());
                    }
                    catch (System.Exception callbackEx)
                    {
                        BankMemoryData.GetInstance().BankLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 查询手续费
        /// </summary>
        /// <param name="feeReqVO">条件</param>
        /// <returns>响应VO</returns>
        private FeeQueryResponseVO QueryFee(FeeQueryConditionVO feeReqVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询手续费出错，用户信息为空");
            }

            FeeQueryRequestVO request = new FeeQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            request.BankID = feeReqVO.BankID;
            // InoutType and InoutMoney are copied exactly as received, with no range check here.
            request.InoutType = feeReqVO.InoutType;
            request.InoutMoney = feeReqVO.InoutMoney;
            // Throws NullReferenceException if the user has no login info; the caller's catch
            // handles it.
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            FeeQueryResponseVO response = BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(request) as FeeQueryResponseVO;
            if (response == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询手续费出错，返回包为空");
                return response;
            }

            // For a negative code such as -2, the message is replaced by the text SysErrorCode
            // returns for "-2". Non-negative codes are returned unchanged, so the caller checks
            // RetCode to tell success from failure.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询手续费出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
                return response;
            }
            return response;
        }
    }
}

/*
 * Sends a payment request for a delivery application, identified by DeliveryApplyID, on behalf of
 * the current user, either blocking or on a thread-pool thread. Payment builds the request from
 * the condition plus the logged-in user's ID and session ID. It sends the request through the
 * interface stored under the "QuoteDelivery" key of ReactCommunicates, not through the default
 * ReactCommunicate. A negative return code gets its message filled in from SysErrorCode and is
 * logged, and the response is returned in every case.
 */
using CommunicateInterface.Zenvovel.Interface;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;
using UtilLog.Log;

namespace ReactService.Service
{
    public class PaymentService
    {
        /// <summary>
        /// 支付贷款同步方法 
        /// </summary>
        /// <param name="paymentConditionVO">支付贷款请求业务逻辑类</param>
        /// <returns>支付贷款【PaymentResponseVO】</returns>
        public PaymentResponseVO PaymentBySync(PaymentConditionVO paymentConditionVO)
        {
            // The null check sits outside the try block, so it reaches the caller as an
            // ArgumentException. Later failures are logged and become an empty PaymentResponseVO.
            if (paymentConditionVO == null)
            {
                throw new ArgumentException("同步支付贷款出错，参数paymentConditionVO值为空");
            }
            try
            {
                PaymentResponseVO responseVO = Payment(paymentConditionVO);
                return responseVO;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new PaymentResponseVO();
            }
        }
        /// <summary>
        /// 支付贷款异步方法
        /// </summary>
        /// <param name="paymentConditionVO">支付贷款请求业务逻辑类</param>
        /// <param name="callBack">支付贷款回调方法</param>
        public void PaymentByAsync(PaymentConditionVO paymentConditionVO, WaitCallback callBack)
        {
            if (paymentConditionVO == null)
            {
                throw new ArgumentException("异步支付贷款出错，参数paymentConditionVO值为空");
            }
            if (callBack == null)
            {
                throw new ArgumentException("异步支付贷款出错，参数callBack值为空");
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callBack;
            // The condition is stored on the state object and cast back to PaymentConditionVO in
            // PaymentState.
            state.RequestCondition = paymentConditionVO;
            WaitCallback waitcb = new WaitCallback(PaymentState);
            ThreadPool.QueueUserWorkItem(waitcb, state);
        }
        /// <summary>
        /// 支付贷款请求方法
        /// </summary>
        /// <param name="o">支付贷款请求业务逻辑类</param>
        private void PaymentState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步支付贷款出错，参数为空");
            }

            // There is no fallback call here, unlike OrderSService. If the request throws, the
            // error is only logged and the callback is not invoked.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                PaymentConditionVO paymentConditionVO = (PaymentConditionVO)state.RequestCondition;
                PaymentResponseVO responseVO = Payment(paymentConditionVO);

                state.CallBack(responseVO);                    // 回调方法
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 支付贷款请求方法
        /// </summary>
        /// <param name="paymentConditionVO">支付贷款请求业务逻辑类</param>
        /// <returns>支付贷款【PaymentResponseVO】</returns>
        private PaymentResponseVO Payment(PaymentConditionVO paymentConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("支付贷款出错，用户信息为空");
            }
            PaymentRequestVO paymentRequestVO = new PaymentRequestVO();
            paymentRequestVO.UserID = userInfo.UserID;
            paymentRequestVO.DeliveryApplyID = paymentConditionVO.DeliveryApplyID;
            paymentRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The indexer throws if no "QuoteDelivery" entry was registered, and it also throws if
            // the dictionary itself is null. Either way Payment fails with the error handling
            // described above.
            PaymentResponseVO responseVO = (PaymentResponseVO)ReactMemoryData.GetInstance().ReactCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(paymentRequestVO);
            if (responseVO != null)
            {
                // Failure comes back as a negative code in Result, not as an exception. The caller
                // receives the response with the translated message and must check the code.
                if (responseVO.Result.RetCode < 0)
                {
                    responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                    ReactMemoryData.GetInstance().ReactLogger.Error(String.Format("支付贷款出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
            }
            else
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("支付贷款出错，返回包为空");
            }
            return responseVO;
        }
    }
}

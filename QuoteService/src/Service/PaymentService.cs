/*
 * Sends a payment request for a delivery application, identified by the caller's DeliveryApplyID,
 * on behalf of the logged-in user through the communicator registered as "QuoteDelivery". The
 * result comes back directly or through a callback run on a thread-pool thread. The async entry
 * stores the callback and condition in a WaitCallStateVO and queues PaymentState, which calls the
 * sync path and forwards its result. The sync path throws only for null input and returns an empty
 * response after logging any other exception. A null reply or a negative RetCode is logged and
 * returned unchanged, except that RetMessage is replaced with text looked up by the code.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using UtilLog;
using QuoteService.VO;
using CommunicateInterface.Zenvovel.VO;

namespace QuoteService.Service
{
    /// <summary>
    /// 支付贷款
    /// </summary>
    public class PaymentService
    {
        #region 方法列表
        /// <summary>
        /// 支付贷款（同步返回）
        /// </summary>
        public PaymentResponseVO PaymentBySync(PaymentConditionVO paymentConditionVO)
        {
            // The check is outside the try, so a null condition throws to the caller instead of
            // being logged.
            if (paymentConditionVO == null)
            {
                throw new ArgumentException("同步支付贷款出错，参数paymentConditionVO值为空");
            }

            try
            {
                PaymentResponseVO paymentResVO = Payment(paymentConditionVO);
                return paymentResVO;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // After an exception the caller gets a default-constructed response, whereas an
                // empty server reply yields null.
                return new PaymentResponseVO();
            }
        }

        /// <summary>
        /// 支付贷款（异步返回）
        /// </summary>
        public void PaymentByAsync(PaymentConditionVO paymentConditionVO, System.Threading.WaitCallback callBack)
        {
            if (paymentConditionVO == null)
            {
                throw new ArgumentException("异步支付贷款出错，参数paymentConditionVO值为空");
            }

            if (callBack == null)
            {
                throw new ArgumentException("异步支付贷款出错，参数callBack值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callBack;
            // The condition rides along in the state object, because the pool thread receives only
            // this one argument.
            waitCallState.RequestCondition = paymentConditionVO;
            System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(PaymentState);
            // This returns immediately; the outcome is seen only in the callback.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// 支付贷款状态方法
        /// </summary>
        private void PaymentState(object o)
        {
            if (o == null)
            {
                // PaymentByAsync always queues a non-null state, so this check does not fire on
                // that path.
                throw new ArgumentException("异步支付贷款出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                PaymentConditionVO paymentCondition = (PaymentConditionVO)waitCallState.RequestCondition;

                PaymentResponseVO paymentResVO = PaymentBySync(paymentCondition);
                // If Payment throws, the callback receives an empty response.
                waitCallState.CallBack.Invoke(paymentResVO);
            }
            catch (Exception ex)
            {
                // This catches cast failures and exceptions thrown by the caller's callback,
                // logging them only.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 支付贷款
        /// </summary>
        private PaymentResponseVO Payment(PaymentConditionVO paymentConditionVO)
        {
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                // A missing login throws here, and PaymentBySync converts it into an empty
                // response.
                throw new Exception("支付贷款出错，用户信息为空");
            }

            PaymentRequestVO paymentReqVO = new PaymentRequestVO();
            paymentReqVO.UserID = userInfo.UserID;
            paymentReqVO.DeliveryApplyID = paymentConditionVO.DeliveryApplyID;
            // Only DeliveryApplyID comes from the caller; the user ID and session ID come from the
            // current login.
            paymentReqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The reply is looked up in the same "QuoteDelivery" communicator entry that the
            // delivery withdrawal uses.
            PaymentResponseVO res
                = (PaymentResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(paymentReqVO);

            if (res == null)
            {
                // A null reply is logged and then returned as null.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("支付贷款出错，返回包为空");
            }
            else if (res.Result.RetCode < 0)
            {
                // The message is replaced by a lookup keyed on the code's string form; for
                // example, RetCode -2 is looked up as "-2".
                res.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(res.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("支付贷款出错：{0}({1})"
                    , res.Result.RetMessage, res.Result.RetCode.ToString()));
            }

            // The response is returned on error too, so callers must check for null and a negative
            // RetCode.
            return res;
        }
        #endregion 方法列表
    }
}

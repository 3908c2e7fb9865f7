/*
 * Withdraws a delivery, identified by the caller's DeliveryNO, for the logged-in user by sending a
 * request through the communicator registered as "QuoteDelivery". The result comes back either
 * directly or through a caller's callback on a thread-pool thread. The async entry packs the
 * callback and condition into a WaitCallStateVO and queues DeliveryWithDrawState, which runs the
 * sync path and passes its result on. The sync path throws only for null input: other exceptions
 * are logged and turned into an empty response. Server-side failures are not thrown either. A null
 * reply or a negative RetCode is logged and returned, with RetMessage replaced by locally
 * looked-up text.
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
    /// 撤销交收
    /// </summary>
    public class DeliveryWithDrawService
    {
        #region 方法列表
        /// <summary>
        ///撤销交收（同步返回）
        /// </summary>
        public DeliveryWithDrawResponseVO DeliveryWithDrawBySync(DeliveryWithDrawConditionVO deliveryWithDrawConditionVO)
        {
            // The null check sits outside the try, so this error reaches the caller instead of
            // being logged.
            if (deliveryWithDrawConditionVO == null)
            {
                throw new ArgumentException("同步撤销交收出错，参数deliveryWithDrawConditionVO值为空");
            }

            try
            {
                DeliveryWithDrawResponseVO deliveryWithDrawResVO = DeliveryWithDraw(deliveryWithDrawConditionVO);
                return deliveryWithDrawResVO;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // After an exception the caller gets a default-constructed response, whereas an
                // empty server reply yields null, so callers must handle both.
                return new DeliveryWithDrawResponseVO();
            }
        }

        /// <summary>
        /// 撤销交收（异步返回）
        /// </summary>
        public void DeliveryWithDrawByAsync(DeliveryWithDrawConditionVO deliveryWithDrawConditionVO, System.Threading.WaitCallback callBack)
        {
            if (deliveryWithDrawConditionVO == null)
            {
                throw new ArgumentException("异步撤销交收出错，参数withDrawOrderConditionVO值为空");
            }

            if (callBack == null)
            {
                throw new ArgumentException("异步撤销交收出错，参数callBack值为空");
            }

            // QueueUserWorkItem passes a single object, so the callback and the request travel
            // together in one state object.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callBack;
            waitCallState.RequestCondition = deliveryWithDrawConditionVO;
            System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(DeliveryWithDrawState);
            // This returns at once; the request runs later on a pool thread, and the result
            // arrives only through the callback.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// 撤销交收状态方法
        /// </summary>
        private void DeliveryWithDrawState(object o)
        {
            // DeliveryWithDrawByAsync always queues a non-null state, so this check does not fire
            // on that path.
            if (o == null)
            {
                throw new ArgumentException("异步撤销交收出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                DeliveryWithDrawConditionVO deliveryWithDrawCondition = (DeliveryWithDrawConditionVO)waitCallState.RequestCondition;

                // Going through the sync wrapper means exceptions from the request are absorbed
                // there and never reach the catch below.
                DeliveryWithDrawResponseVO deliveryWithDrawResVO = DeliveryWithDrawBySync(deliveryWithDrawCondition);
                // The callback receives the response, which may be null or carry a negative
                // RetCode. If the request throws, it receives an empty response.
                waitCallState.CallBack.Invoke(deliveryWithDrawResVO);
            }
            catch (Exception ex)
            {
                // What reaches this point are cast failures or exceptions thrown by the caller's
                // callback; they are only logged.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 撤销交收
        /// </summary>
        private DeliveryWithDrawResponseVO DeliveryWithDraw(DeliveryWithDrawConditionVO deliveryWithDrawConditionVO)
        {
            // A null user info means no user is logged in; this throws, and the sync wrapper turns
            // it into an empty response.
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("撤销交收出错，用户信息为空");
            }

            DeliveryWithDrawRequestVO deliveryWithDrawRequestVO = new DeliveryWithDrawRequestVO();
            deliveryWithDrawRequestVO.UserID = userInfo.UserID;
            deliveryWithDrawRequestVO.DeliveryNO = deliveryWithDrawConditionVO.DeliveryNO;
            // Only DeliveryNO comes from the caller; the user ID and session ID always come from
            // the current login.
            deliveryWithDrawRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //发送并获取响应
            DeliveryWithDrawResponseVO res
                = (DeliveryWithDrawResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(deliveryWithDrawRequestVO);

            // A missing reply is logged and then returned as null, not thrown.
            if (res == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销交收出错，返回包为空");
            }
            else if (res.Result.RetCode < 0)
            {
                // The server's message is replaced by a lookup keyed on the code's string form;
                // for example, RetCode -1 is looked up as "-1".
                res.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(res.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("撤销交收出错：{0}({1})"
                    , res.Result.RetMessage, res.Result.RetCode.ToString()));
            }

            // The response is returned even on error, so callers must check for null and inspect
            // RetCode themselves.
            return res;
        }
        #endregion 方法列表
    }
}

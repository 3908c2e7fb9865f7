/*
 * Withdraws a delivery order, identified by its order number, by sending a withdraw request for
 * the current user through the "DirectsellDelivery" communicator. DeliveryWithDrawBySync and
 * DeliveryWithDrawByAsync both reject a null condition up front, and the async path also rejects a
 * null callback. The async path carries the condition and callback in a WaitCallStateVO to
 * DeliveryWithDrawState on the thread pool. Both routes end in DeliveryWithDraw, which returns the
 * server's response even when it reports an error, so callers read Result.RetCode to learn the
 * outcome.
 */
using System;
using System.Threading;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    public class DeliveryWithDrawService
    {
        #region 撤交收挂单单
        #region 同步撤单
        /// <summary>
        /// 同步撤挂单
        /// </summary>
        /// <param name="orderWithDrawCondition">撤挂单条件查询器</param>
        /// <returns>撤单应答包</returns>
        public DeliveryWithDrawResponseVO DeliveryWithDrawBySync(DirectsellService.VO.DirectsellDeliveryVO.DeliveryWithDrawConditionVO orderWithDrawCondition)
        {
            // The null check comes before the try, so a missing condition is logged with its own
            // message and never reaches DeliveryWithDraw.
            if (orderWithDrawCondition == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("同步撤交收挂单单出错，参数值orderWithDrawCondition为空");
                return null;
            }
            // Any exception during the withdrawal is logged and turned into null, the same value
            // used for no user and no reply.
            try
            {
                return DeliveryWithDraw(orderWithDrawCondition);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }
        #endregion 同步撤单

        #region 异步撤单
        /// <summary>
        /// 异步撤挂单
        /// </summary>
        /// <param name="orderWithDrawCondition">撤挂单条件查询器</param>
        /// <param name="callback">回调函数</param>
        public void DeliveryWithDrawByAsync(DirectsellService.VO.DirectsellDeliveryVO.DeliveryWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            // Both arguments are checked before queuing, so the worker never sees a null condition
            // from this path.
            if (orderWithDrawCondition == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步撤交收挂单单出错，参数orderWithDrawCondition值为空");
                return;
            }
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步撤交收挂单单出错，参数callback值为空");
                return;
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            // The condition is carried as a plain object and cast back to
            // DeliveryWithDrawConditionVO on the worker thread.
            waitCallState.RequestCondition = orderWithDrawCondition;
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryWithDrawState), waitCallState);
        }

        /// <summary>
        /// 异步撤挂单
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryWithDrawState(Object o)
        {
            // Exceptions, including from the callback, are logged. If the withdrawal itself throws,
            // the callback is invoked with null.
            WaitCallStateVO waitCallState = null;
            // Lets the catch below call the callback with null only when the failure came from the
            // cast or the withdrawal, never after the callback itself was entered.
            bool callbackInvoked = false;
            try
            {
                waitCallState = (WaitCallStateVO)o;
                DirectsellService.VO.DirectsellDeliveryVO.DeliveryWithDrawConditionVO orderWithDrawCondition = (DirectsellService.VO.DirectsellDeliveryVO.DeliveryWithDrawConditionVO)waitCallState.RequestCondition;
                // DeliveryWithDraw is called directly rather than through the sync wrapper, so its
                // exceptions reach this catch.
                DeliveryWithDrawResponseVO deliveryOrderWithDrawResponseVO = DeliveryWithDraw(orderWithDrawCondition);
                callbackInvoked = true;
                waitCallState.CallBack(deliveryOrderWithDrawResponseVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // Skipped when the cast of o failed, because waitCallState is then still null and
                // there is no callback to notify.
                if (!callbackInvoked && waitCallState != null && waitCallState.CallBack != null)
                {
                    try
                    {
                        // A throwing callback here is caught and logged, so the exception does not
                        // escape the thread-pool thread.
                        waitCallState.CallBack(null);
                    }
                    catch (Exception cbEx)
                    {
                        DirectsellMemoryData.GetInstance().DirectsellLogger.Error(cbEx.Message.ToString());
                    }
                }
            }
        }
        #endregion 异步撤单

        #region DeliveryWithDrawService内部方法
        /// <summary>
        /// 撤交收挂单单
        /// </summary>
        /// <param name="orderWithDrawCondition">撤挂单条件查询器</param>
        /// <returns>撤单应答包</returns>
        private DeliveryWithDrawResponseVO DeliveryWithDraw(DirectsellService.VO.DirectsellDeliveryVO.DeliveryWithDrawConditionVO orderWithDrawCondition)
        {
            // With nobody logged in, no request is sent and null is returned.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("撤交收挂单单查询出错，用户信息为空");
                return null;
            }
            DeliveryWithDrawRequestVO deliveryWithDrawRequestVO = new DeliveryWithDrawRequestVO();
            deliveryWithDrawRequestVO.UserID = userInfoVO.UserID;
            deliveryWithDrawRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // Only the order number is taken from the condition; the user ID and session always
            // come from the logged-in user.
            deliveryWithDrawRequestVO.OrderNO = orderWithDrawCondition.OrderNo;
            DeliveryWithDrawResponseVO deliveryWithDrawResponseVO = (DeliveryWithDrawResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(deliveryWithDrawRequestVO);
            // A reply without a Result is treated like no reply. The response, possibly null, is
            // still returned as it is.
            if (deliveryWithDrawResponseVO == null||deliveryWithDrawResponseVO.Result==null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("撤交收挂单单出错，返回包为空");
            }
            else if (deliveryWithDrawResponseVO.Result.RetCode < 0)
            {
                // The server's Result is passed to the shared SetRetMessage, and only its message
                // is logged, not the code.
                DirectsellMemoryData.GetInstance().SetRetMessage(deliveryWithDrawResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("撤交收挂单单失败:{0}", deliveryWithDrawResponseVO.Result.RetMessage.ToString()));
            }
            // Returned in every branch, including a negative RetCode, so callers must check Result
            // before treating the withdrawal as successful.
            return deliveryWithDrawResponseVO;
        }
        #endregion DeliveryWithDrawService内部方法
        #endregion 撤交收挂单单
    }
}

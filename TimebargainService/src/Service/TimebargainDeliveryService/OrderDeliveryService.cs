/*
 * Sends a delivery order request through the "TimebargainDelivery" communicator. The request is
 * built from an OrderDeliveryConditionVO plus the logged-in user's ID and session.
 * OrderDeliveryBySync returns the response directly. OrderDeliveryByAsync queues
 * OrderDeliveryState on the thread pool with the condition and callback packed in a
 * WaitCallStateVO, and the worker hands the response to the callback. Failures come back as null
 * or as a response with a negative RetCode, and are logged.
 */
using System;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainService.VO.TimebargainDeliveryVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class OrderDeliveryService
    {
        /// <summary>
        /// 同步入交收委托单
        /// </summary>
        /// <param name="orderConditionVO">入交收委托条件</param>
        /// <returns></returns>
        public OrderDeliveryResponseVO OrderDeliveryBySync(OrderDeliveryConditionVO orderConditionVO)
        {
            // A null condition is logged and null is returned without sending any request.
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步入交收委托单出错，参数orderConditionVO值为空");
                return null;
            }

            try
            {
                OrderDeliveryResponseVO repVO = this.OrderDelivery(orderConditionVO);
                return repVO;
            }
            catch (Exception e)
            {
                // Any exception during the request is logged and turned into null, the same value
                // used for a missing user or response.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步入交收委托单
        /// </summary>
        /// <param name="orderConditionVO">入交收委托条件</param>
        public void OrderDeliveryByAsync(OrderDeliveryConditionVO orderConditionVO, WaitCallback callBack)
        {
            // Both arguments are checked before anything is queued. If either is null, the method
            // logs and returns, and the callback is never invoked.
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步入交收委托单出错，参数orderConditionVO值为空");
                return;
            }

            if (callBack == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步入交收委托单出错，参数callBack值为空");
                return;
            }

            WaitCallStateVO o = new WaitCallStateVO();
            o.CallBack = callBack;
            // The worker reads the condition back from RequestCondition and casts it to
            // OrderDeliveryConditionVO; a wrong type throws and is only logged.
            o.RequestCondition = orderConditionVO;
            WaitCallback callback = new WaitCallback(this.OrderDeliveryState);
            ThreadPool.QueueUserWorkItem(callback, o);
        }

        private void OrderDeliveryState(Object o)
        {
            try
            {
                WaitCallStateVO waitStateVO = (WaitCallStateVO)o;
                OrderDeliveryConditionVO condtion = (OrderDeliveryConditionVO)waitStateVO.RequestCondition;

                // This calls the private method directly, not the sync wrapper. If the request
                // throws, the exception is only logged below and the callback is never called.
                OrderDeliveryResponseVO repVO = this.OrderDelivery(condtion);
                
                // The callback may receive null or a response with a negative RetCode, so it has
                // to check both.
                waitStateVO.CallBack(repVO);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 入交收委托
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <returns></returns>
        private OrderDeliveryResponseVO OrderDelivery(OrderDeliveryConditionVO orderConditionVO)
        {
            // Without a current user, no request is sent and null is returned.
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("入交收委托单出错，用户信息为空");
                return null;
            }

            // Condition fields are copied one to one. UserID and SessionID come from the logged-in
            // user, not from the caller.
            OrderDeliveryRequestVO reqVO = new OrderDeliveryRequestVO();
            reqVO.UserID = userVO.UserID;
            reqVO.ApplyQuantity = orderConditionVO.ApplyQuantity;
            reqVO.DidingQty = orderConditionVO.DidingQty;
            reqVO.PremValue = orderConditionVO.PremValue;
            reqVO.IsMatch = orderConditionVO.IsMatch;
            reqVO.DeliveryProperty = orderConditionVO.DeliveryProperty;
            reqVO.BuySell = orderConditionVO.BuySell;
            reqVO.CommodityID = orderConditionVO.CommodityID;
            reqVO.TimeConsuming = orderConditionVO.TimeConsuming;
            reqVO.SessionID = userVO.UserLogoedInfo.SessionID;

            OrderDeliveryResponseVO repVO = (OrderDeliveryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(reqVO);
            // A null response or null Result is only logged; the response itself is still returned
            // below.
            if (repVO == null || repVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("入交收委托单出错，返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                // On a negative RetCode the result is stored through SetRetMessage first and then
                // logged. The response is returned unchanged, so the caller can read RetCode and
                // RetMessage.
                TimebargainMemoryData.GetInstance().SetRetMessage(repVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("入交收委托单出错:{0}", repVO.Result.RetMessage.ToString()));
            }

            return repVO;
        }
    }
}

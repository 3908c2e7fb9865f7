/*
 * Sends a delist order for the logged-in user over the "DirectsellDelivery" communicator, either
 * blocking or on a thread-pool worker that reports through a WaitCallback. Both paths go through
 * DelistOrder, which copies DelistType, DidingNO, DidingQuantity and TimeConsuming into a
 * DelistOrderRequestVO together with the user's ID and session ID. The response is returned even
 * when its RetCode is negative, so callers must check RetCode. A null result means there was no
 * user, no response or an exception.
 */
using System;
using DirectsellService.VO.DirectsellDeliveryVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    /// <summary>
    /// Holds no fields; every call reads the current user and the communicator from the shared
    /// memory-data singletons.
    /// </summary>
    public class DelistOrderService
    {
        /// <summary>
        ///同步摘牌挂单
        /// </summary>
        /// <param name="orderConditionVO">请求参数</param>
        /// <returns>返回摘牌挂单响应</returns>
        public DelistOrderResponseVO DelistOrderBySync(DelistOrderConditionVO orderConditionVO)
        {
            // A null condition is rejected before any user lookup or network call.
            if (orderConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("同步摘牌挂单单出错，参数orderConditionVO值为空");
                return null;
            }
            try
            {
                return DelistOrder(orderConditionVO);
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of the response, is logged by message
                // only and reported as null, the same value as a missing user or response.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        ///异步摘牌挂单
        /// </summary>
        /// <param name="orderConditionVO">orderConditionVO请求参数</param>
        /// <param name="callBack">回调函数</param>
        public void DelistOrderByAsync(DelistOrderConditionVO orderConditionVO, WaitCallback callBack)
        {
            if (orderConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步摘牌挂单单出错，参数orderConditionVO值为空");
                return;
            }

            if (callBack == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步摘牌挂单单出错，参数callBack值为空");
                return;
            }
            // The state pairs the callback with the condition; DelistOrderState casts
            // RequestCondition back to DelistOrderConditionVO.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callBack;
            state.RequestCondition = orderConditionVO;
            // Returns at once; the order and the callback run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DelistOrderState), state);
        }

        private void DelistOrderState(object o)
        {
            WaitCallStateVO newState = null;
            // Set just before the callback runs, so that a callback which throws is not called a
            // second time with null from the catch.
            bool callBackInvoked = false;
            try
            {
                newState = (WaitCallStateVO)o;
                DelistOrderConditionVO orderConditionVO = (DelistOrderConditionVO)newState.RequestCondition;
                DelistOrderResponseVO result = DelistOrder(orderConditionVO);
                callBackInvoked = true;
                newState.CallBack(result);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // Example: if DelistOrder throws, callBackInvoked is still false and the callback
                // gets null; if the cast of o fails, newState is null and nothing is called.
                if (!callBackInvoked && newState != null && newState.CallBack != null)
                {
                    newState.CallBack(null);
                }
            }
        }

        /// <summary>
        /// 摘牌挂单
        /// </summary>
        /// <param name="orderConditionVO">请求参数</param>
        /// <returns>返回摘牌挂单响应</returns>
        private DelistOrderResponseVO DelistOrder(DelistOrderConditionVO orderConditionVO)
        {
            // Without a logged-in user nothing is sent and null is returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("摘牌挂单单出错，用户信息为空");
                return null;
            }

            DelistOrderRequestVO reqVO = new DelistOrderRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.DelistType = orderConditionVO.DelistType;
            reqVO.DidingNO = orderConditionVO.DidingNO;
            reqVO.DidingQuantity = orderConditionVO.DidingQuantity;
            reqVO.TimeConsuming = orderConditionVO.TimeConsuming;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The response is cast to DelistOrderResponseVO; a different type throws, and the
            // callers' catch blocks turn that into null.
            DelistOrderResponseVO resVO = (DelistOrderResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(reqVO);
            // Checks Result as well as the response, so the RetCode read below cannot hit a null
            // Result.
            if (resVO == null|| resVO.Result==null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("摘牌挂单单出错，返回包为空");
            }
            else if (resVO.Result.RetCode < 0)
            {
                // A negative RetCode is a server-side rejection: the result goes to SetRetMessage
                // on the shared DirectsellMemoryData, but resVO is still returned so the caller
                // can read the code.
                DirectsellMemoryData.GetInstance().SetRetMessage(resVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("摘牌挂单单出错:{0}", resVO.Result.RetMessage.ToString()));
            }
            return resVO;
        }
    }
}

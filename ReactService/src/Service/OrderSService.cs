/*
 * Places market-price orders to open or close positions for the current user, either blocking or
 * on a thread-pool thread. OrderS copies the caller's order fields into an OrderSRequestVO, adds
 * the logged-in user's ID and session ID, and sends it through ReactMemoryData's ReactCommunicate.
 * A negative return code gets its message filled in from SysErrorCode and is logged, but the
 * response is still returned. If the asynchronous path fails before reaching the callback, it
 * calls the callback with an empty response instead.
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
    public class OrderSService
    {
        /// <summary>
        /// 市价建仓平仓下单(市价建仓平仓)同步方法 
        /// </summary>
        /// <param name="orderSConditionVO">市价建仓平仓下单请求业务逻辑类</param>
        /// <returns>市价建仓平仓下单【OrderSResponseVO】</returns>
        public OrderSResponseVO OrderSBySync(OrderSConditionVO orderSConditionVO)
        {
            // The argument check sits outside the try block, so a null condition throws to the
            // caller instead of becoming an empty response.
            if (orderSConditionVO == null)
            {
                throw new ArgumentException("同步下单(市价建仓平仓)出错，参数orderSConditionVO值为空");
            }
            try
            {
                OrderSResponseVO responseVO = OrderS(orderSConditionVO);
                return responseVO;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new OrderSResponseVO();
            }
        }
        /// <summary>
        /// 下单(市价建仓平仓)异步方法
        /// </summary>
        /// <param name="orderSConditionVO">市价建仓平仓下单请求业务逻辑类</param>
        /// <param name="callBack">市价建仓平仓下单【OrderSResponseVO】回调方法</param>
        public void OrderSByAsync(OrderSConditionVO orderSConditionVO, WaitCallback callBack)
        {
            if (orderSConditionVO == null)
            {
                throw new ArgumentException("异步下单(市价建仓平仓)出错，参数orderSConditionVO值为空");
            }
            if (callBack == null)
            {
                throw new ArgumentException("异步下单(市价建仓平仓)出错，参数callBack值为空");
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callBack;
            // The order condition travels in RequestCondition and is cast back to
            // OrderSConditionVO on the pool thread.
            state.RequestCondition = orderSConditionVO;
            WaitCallback waitcb = new WaitCallback(OrderSState);
            ThreadPool.QueueUserWorkItem(waitcb, state);
        }
        /// <summary>
        /// 异步下单(市价建仓平仓)请求方法
        /// </summary>
        /// <param name="o">市价建仓平仓下单请求业务逻辑类</param>
        private void OrderSState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步下单(市价建仓平仓)出错，参数为空");
            }

            WaitCallStateVO state = null;
            // Records whether the callback was reached. If the callback itself throws, the
            // exception is only logged and does not trigger a second call with an empty response.
            bool called = false;
            try
            {
                state = (WaitCallStateVO)o;
                OrderSConditionVO orderSConditionVO = (OrderSConditionVO)state.RequestCondition;
                OrderSResponseVO responseVO = OrderS(orderSConditionVO);

                called = true;
                state.CallBack(responseVO);                    // 回调方法
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                // If the cast or the order request fails, the caller is still notified with an
                // empty OrderSResponseVO. If that fallback call throws, the exception is logged
                // and does not propagate. If the state cast failed, state is null and no callback
                // is made.
                if (!called && state != null && state.CallBack != null)
                {
                    try
                    {
                        state.CallBack(new OrderSResponseVO());
                    }
                    catch (Exception cbEx)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error(cbEx.Message.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// 下单(市价建仓平仓)请求方法
        /// </summary>
        /// <param name="orderSReqVO">市价建仓平仓下单请求业务逻辑类</param>
        /// <returns>市价建仓平仓下单【OrderSResponseVO】</returns>
        private OrderSResponseVO OrderS(OrderSConditionVO orderSReqVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("下单(市价建仓平仓)出错，用户信息为空");
            }
            OrderSRequestVO orderSRequestVO = new OrderSRequestVO();
            orderSRequestVO.UserID = userInfo.UserID;
            orderSRequestVO.BuySell = orderSReqVO.BuySell;
            orderSRequestVO.CommodityID = orderSReqVO.CommodityID;
            orderSRequestVO.OrderPrice = orderSReqVO.OrderPrice;
            orderSRequestVO.OrderQuantity = orderSReqVO.OrderQuantity;
            orderSRequestVO.OrderType = orderSReqVO.OrderType;
            orderSRequestVO.CloseMode = orderSReqVO.CloseMode;
            orderSRequestVO.DotDiff = orderSReqVO.DotDiff;
            orderSRequestVO.HoldingID = orderSReqVO.HoldingID;
            orderSRequestVO.IsPartTrade = orderSReqVO.IsPartTrade;
            orderSRequestVO.TradeTargerID = orderSReqVO.TradeTargerID;
            // Only the user ID and session ID come from the login data. Every other field is
            // copied unchanged from the condition, with no checks here.
            orderSRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            OrderSResponseVO responseVO = (OrderSResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(orderSRequestVO);
            if (responseVO != null)
            {
                // A negative code does not raise an exception. The response is returned with its
                // translated message, so callers must check Result.RetCode themselves. A null
                // response is logged and returned as null.
                if (responseVO.Result.RetCode < 0)
                {
                    responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                    ReactMemoryData.GetInstance().ReactLogger.Error(String.Format("下单(市价建仓平仓)出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
            }
            else
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("下单(市价建仓平仓)出错，返回包为空");
            }
            return responseVO;
        }


    }
}

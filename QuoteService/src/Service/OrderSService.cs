/*
 * Sends a market open or close order for the current user and returns the server's response,
 * either directly or through a callback on a thread-pool thread. OrderS fills an OrderSRequestVO
 * from the caller's condition plus the login's user ID and session, then sends it on
 * QuoteCommunicate. OrderSBySync wraps OrderS so exceptions become an empty OrderSResponseVO. The
 * async path also runs through OrderSBySync. Callers of either path must handle a null response,
 * an empty one, and one whose RetCode is negative.
 */
using System;
using System.Threading;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 异步下单(市价建仓、市价平仓)
    /// 内部业务流程：
    /// 1.构造下单request
    /// 2.调用通讯模块，发送request包
    /// 3.处理response
    /// 4.返回处理后的response
    /// </summary>
    public class OrderSService
    {
        /// <summary>
        /// 同步下单(市价建仓平仓)
        /// </summary>
        /// <param name="orderSConditionVO">下单(市价建仓平仓)请求查询条件</param>
        /// <returns>下单(市价建仓平仓)查询结果</returns>
        public OrderSResponseVO OrderSBySync(OrderSConditionVO orderSConditionVO)
        {
            // 判断是否有请求查询条件
            if (null == orderSConditionVO)
            {
                throw new ArgumentException("同步下单(市价建仓平仓)出错，参数orderSConditionVO值为空");
            }
 
            try
            {
                // OrderS returns null when the communicator gives nothing back, and that null
                // passes through unchanged; only exceptions are replaced by an empty response.
                return OrderS(orderSConditionVO);
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new OrderSResponseVO();
            }
        }

        /// <summary>
        /// 异步下单(市价建仓平仓)
        /// </summary>
        /// <param name="orderSConditionVO">下单(市价建仓平仓)请求查询条件</param>
        /// <param name="callBack">回调函数</param>
        public void OrderSByAsync(OrderSConditionVO orderSConditionVO, WaitCallback callBack)
        {
            // 判断是否有请求查询条件
            if (null == orderSConditionVO)
            {
                throw new ArgumentException("异步下单(市价建仓平仓)出错，参数orderSConditionVO值为空");
            }
            // 判断是否有回调函数
            if (null == callBack)
            {
                throw new ArgumentException("异步下单(市价建仓平仓)出错，参数callBack值为空");
            }

            // Callback and condition are packed into one state object for the single-argument pool
            // worker.
            WaitCallStateVO orderSState = new WaitCallStateVO();

            orderSState.CallBack        = callBack;
            orderSState.RequestCondition= orderSConditionVO;

            WaitCallback OrderSStateInfo= new WaitCallback(OrderSState);
            // Queues the work and returns immediately; the result reaches the caller only through
            // callBack.
            ThreadPool.QueueUserWorkItem(OrderSStateInfo, orderSState);
        }

        private void OrderSState(object o)
        {
            // 判断是否有异步下单所需参数
            if (null == o)
            {
                throw new ArgumentException("异步下单(市价建仓平仓)出错，参数为空");
            }
            try
            {
                WaitCallStateVO OrderSState                 = (WaitCallStateVO)o;

                OrderSConditionVO orderSConditionVO         = (OrderSConditionVO)OrderSState.RequestCondition;
                // Failures of the order itself are already handled inside OrderSBySync. The catch
                // below therefore only logs a bad cast or an exception from the callback, which is
                // not called a second time.
                OrderSResponseVO orderSResponseVO = OrderSBySync(orderSConditionVO);

                // 调用回调函数
                OrderSState.CallBack(orderSResponseVO);
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 发送下单(市价建仓平仓)请求
        /// </summary>
        /// <param name="orderSReqVO">下单(市价建仓平仓)请求Vo</param>
        /// <returns>下单(市价建仓平仓)结果Vo</returns>
        private OrderSResponseVO OrderS(OrderSConditionVO orderSReqVO)
        {
            // A logged-in user is required. If user info is null the throw is caught by
            // OrderSBySync and becomes an empty response.
            UserInfoVO curUserInfo  = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == curUserInfo)
            {
                throw new Exception("下单(市价建仓平仓)出错，用户信息为空");
            }

            OrderSRequestVO requestVO   = new OrderSRequestVO();
            // Only the user ID and session come from the login. Every order field is copied from
            // the condition unchanged, with no checks at this layer.
            requestVO.UserID            = curUserInfo.UserID;
            requestVO.BuySell           = orderSReqVO.BuySell;
            requestVO.CommodityID       = orderSReqVO.CommodityID;
            requestVO.OrderPrice        = orderSReqVO.OrderPrice;
            requestVO.OrderQuantity     = orderSReqVO.OrderQuantity;
            requestVO.OrderType         = orderSReqVO.OrderType;
            requestVO.CloseMode         = orderSReqVO.CloseMode;
            requestVO.DotDiff           = orderSReqVO.DotDiff;
            requestVO.HoldingID         = orderSReqVO.HoldingID;
            requestVO.TradeTargerID     = orderSReqVO.TradeTargerID;
            requestVO.SessionID         = curUserInfo.UserLogoedInfo.SessionID;
            
            // The cast assumes the communicator answers with an OrderSResponseVO. Any other type
            // throws InvalidCastException, which OrderSBySync turns into an empty response.
            OrderSResponseVO responseVO = (OrderSResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(requestVO);
            if (null == responseVO)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("下单(市价建仓平仓)出错，返回包为空");
                return responseVO;
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // A negative RetCode means the order failed. RetMessage is overwritten with the
                // SysErrorCode text so callers get a readable message. The response is still
                // returned, so callers must test RetCode themselves.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("下单(市价建仓平仓)出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
        }
    }
}

/*
 * Places an order for the logged-in user by sending the condition's side, commodity, price,
 * quantity, validity, target and stop prices to the quote server, either blocking or through a
 * thread-pool callback. The asynchronous path runs the synchronous wrapper on the pool thread, so
 * both report outcomes alike: null when no reply came, the server's response with a translated
 * RetMessage for a negative code, and a new empty response after an exception.
 */
using System;
using System.Threading;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon.Library;

namespace QuoteService.Service
{
    /// <summary>
    /// Keeps no fields; each asynchronous call carries its own condition and callback in a separate
    /// WaitCallStateVO.
    /// </summary>
    public class OrderXService
    {
        /// <summary>
        /// 下单(限价建仓平仓)同步
        /// </summary>
        /// <param name="orderXConditionVO">下单参数</param>
        /// <returns>下单返回结果</returns>
        public OrderXResponseVO OrderXBySync(OrderXConditionVO orderXConditionVO)
        {
            if (orderXConditionVO == null)
            {
                throw new ArgumentException("同步下单(限价建仓平仓)出错，参数orderXConditionVO值为空");
            }
            try
            {
                OrderXResponseVO repVO = OrderX(orderXConditionVO);
                return repVO;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // Exceptions, such as no logged-in user, yield a freshly constructed response
                // instead of null, so a non-null response does not by itself mean the order was
                // accepted.
                return new OrderXResponseVO();
            }
        }

        /// <summary>
        /// 下单(限价建仓平仓)异步
        /// </summary>
        /// <param name="orderXConditionVO">下单参数</param>
        /// <param name="callBack">下单成功后回调参数</param>
        public void OrderXByAsync(OrderXConditionVO orderXConditionVO, WaitCallback callBack)
        {
            if (orderXConditionVO == null)
            {
                throw new ArgumentException("异步下单(限价建仓平仓)出错，参数orderXConditionVO值为空");
            }
            if (callBack == null)
            {
                throw new ArgumentException("异步下单(限价建仓平仓)出错，参数callBack值为空");
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callBack;
            waitCallState.RequestCondition = orderXConditionVO;

            WaitCallback myCallback = new WaitCallback(OrderXState);
            // Returns once queued; the order is sent later on a thread-pool thread and the
            // callback receives the response as its state argument.
            ThreadPool.QueueUserWorkItem(myCallback, waitCallState);
        }

        //下单异步方法
        private void OrderXState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步下单(限价建仓平仓)出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                OrderXConditionVO orderXReqVO = (OrderXConditionVO)waitCallState.RequestCondition;
                // Going through OrderXBySync means exceptions from OrderX are already logged and
                // turned into an empty response; the outer catch handles only a bad state object
                // or a throwing callback.
                OrderXResponseVO repVO = OrderXBySync(orderXReqVO);

                // Receives null for a missing reply and an empty response after an exception.
                waitCallState.CallBack.Invoke(repVO);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        //下单(限价建仓平仓)方法
        private OrderXResponseVO OrderX(OrderXConditionVO orderXReqVO)
        {
            //获取登录用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("下单(限价建仓平仓)出错，用户信息为空");
            }

            //构建发送报文
            OrderXRequestVO reqVO = new OrderXRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.BuySell = orderXReqVO.BuySell;
            reqVO.CommodityID = orderXReqVO.CommodityID;
            reqVO.OrderPrice = orderXReqVO.OrderPrice;
            reqVO.OrderQuantity = orderXReqVO.OrderQuantity;
            reqVO.ValidityType = orderXReqVO.ValidityType;
            reqVO.TradeTargerID = orderXReqVO.TradeTargerID;
            reqVO.StopLossPrice = orderXReqVO.StopLossPrice;
            reqVO.StopProfitPrice = orderXReqVO.StopProfitPrice;
            // Only order fields come from the condition; user ID and session come from the current
            // login.
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //接收返回结果
            OrderXResponseVO repVO = (OrderXResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);
            if (repVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("下单(限价建仓平仓)出错，返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                // The server's message is overwritten with text looked up from the code, and the
                // response is still returned so the caller can inspect RetCode.
                repVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(repVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("下单(限价建仓平仓)出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
            }

            return repVO;
        }
    }

}

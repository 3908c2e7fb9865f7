/*
 * Places a limit order (限价下单) to open or close a position, either blocking or on the thread pool.
 * Both paths call OrderX, which copies direction, commodity, price, quantity, validity type,
 * counterpart, stop-loss and stop-profit prices and the partial-fill flag from the condition. It
 * adds the current user's ID and session and sends the request over ReactMemoryData's default
 * channel. A rejected order is returned rather than thrown, with a negative Result.RetCode and a
 * looked-up RetMessage. Only exceptions become a blank OrderXResponseVO.
 */
using System;
using System.Threading;

using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

using ReactService.VO;

namespace ReactService.Service
{
    #region 限价下单(建仓/平仓)信息周边服务类

    public class OrderXService
    {
        #region 同步执行限价下单(建仓/平仓)方法

        /// <summary>
        /// 同步执行限价下单(建仓/平仓)
        /// </summary>
        /// <param name="orderXConditionVO">限价下单(建仓/平仓)条件VO</param>
        public OrderXResponseVO OrderXBySync(OrderXConditionVO orderXConditionVO)
        {
            // Only null is rejected here. Prices and quantities are passed to the server without
            // range checks.
            if (orderXConditionVO == null)
            {
                throw new ArgumentException("同步下单(限价建仓平仓)出错，参数orderXConditionVO值为空");
            }

            try
            {
                OrderXResponseVO vo = this.OrderX(orderXConditionVO);
                return vo;
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());

                // A blank response stands for an exception, while a null channel reply is passed
                // back as null, so sync callers must check for both.
                return new OrderXResponseVO();
            }
        }
        #endregion
        
        #region 异步执行限价下单(建仓/平仓)方法

        /// <summary>
        /// 异步执行限价下单(建仓/平仓)
        /// </summary>
        /// <param name="orderXConditionVO">限价下单(建仓/平仓)条件VO</param>
        /// <param name="callBack">用户自定义公用方法标识</param>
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

            // The callback and the condition are packed into one WaitCallStateVO because
            // ThreadPool delivers a single state argument to OrderXState.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callBack;
            state.RequestCondition = orderXConditionVO;

            WaitCallback waitCallBack = new WaitCallback(this.OrderXState);
            ThreadPool.QueueUserWorkItem(waitCallBack, state);
        }
        #endregion

        #region 异步下单(限价建仓平仓)执行方法

        private void OrderXState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步下单(限价建仓平仓)出错，参数为空");
            }

            // state is declared outside the try so the catch can still reach the callback. It
            // stays null only if the cast of o failed.
            WaitCallStateVO state = null;
            bool callBackInvoked = false;
            try
            {
                state = (WaitCallStateVO)o;
                OrderXConditionVO orderXConditionVO = (OrderXConditionVO)state.RequestCondition;

                OrderXResponseVO vo = this.OrderX(orderXConditionVO);
                // The callback runs inside the try, so its own exceptions are logged here and not
                // rethrown. If OrderX throws, the callback receives an empty response instead.
                callBackInvoked = true;
                state.CallBack(vo);
            }
            catch (Exception e)
            {
                // Failures are logged, and a callback that has not yet run receives an empty
                // response, as the sync path returns.
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());

                // The flag check stops a second callback when the first one threw, and the null
                // checks cover a failed cast.
                if (!callBackInvoked && state != null && state.CallBack != null)
                {
                    try
                    {
                        state.CallBack(new OrderXResponseVO());
                    }
                    catch (Exception ex)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                    }
                }
            }
        }
        #endregion

        #region 执行限价下单(建仓/平仓)方法

        /// <summary>
        /// 执行限价下单(建仓/平仓)
        /// </summary>
        /// <param name="orderXReqVO">限价下单(建仓/平仓)条件VO</param>
        private OrderXResponseVO OrderX(OrderXConditionVO orderXReqVO)
        {
            // Without a logged-in user there is no ID or session to send, so this throws for the
            // wrappers to turn into a blank response.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("下单(限价建仓平仓)出错，用户信息为空");
            }

            OrderXRequestVO request = new OrderXRequestVO();
            request.UserID = userInfo.UserID;
            request.BuySell = orderXReqVO.BuySell;
            request.CommodityID = orderXReqVO.CommodityID;
            request.OrderPrice = orderXReqVO.OrderPrice;
            request.OrderQuantity = orderXReqVO.OrderQuantity;
            request.ValidityType = orderXReqVO.ValidityType;
            request.TradeTargerID = orderXReqVO.TradeTargerID;
            request.StopLossPrice = orderXReqVO.StopLossPrice;
            request.StopProfitPrice = orderXReqVO.StopProfitPrice;
            request.IsPartTrade = orderXReqVO.IsPartTrade;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            // A reply that is not an OrderXResponseVO throws InvalidCastException here, which the
            // wrappers log.
            OrderXResponseVO response = (OrderXResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("下单(限价建仓平仓)出错，返回包为空");

                return response;
            }

            // Negative codes mark a rejected order. RetMessage is replaced by SysErrorCode's text
            // for the code's string form and logged. The same response is then returned as on
            // success, so the code is the only signal.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("下单(限价建仓平仓)出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));

                return response;
            }

            return response;
        }
        #endregion
    }
    #endregion
}

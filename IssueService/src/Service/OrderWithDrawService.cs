/*
 * Cancels an order, by order number, for the logged-in user over the "IssueTrader" channel. It
 * either returns the response directly or delivers it to a callback from a thread-pool worker.
 * Both paths validate their arguments, then share OrderWithDraw, which builds the request and logs
 * a failure when RetCode is negative while still returning the response. Unlike the query
 * services, the async worker calls back with null when the cancellation throws, so an async caller
 * is not left without a callback in that case.
 */
using System;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using IssueService.VO;

namespace IssueService.Service
{
    /// <summary>
    /// 撤单服务
    /// </summary>
    public class OrderWithDrawService
    {

        /// <summary>
        /// 同步撤单
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        public OrderWithDrawResponseVO OrderWithDrawBySync(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            // Rejected before the try block, so this case is logged with a message naming the
            // parameter.
            if (orderWithDrawCondition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤单出错，参数值orderWithDrawCondition为空");
                return null;
            }

            try
            {
                OrderWithDrawResponseVO orderWithDrawResponseVO = OrderWithDraw(orderWithDrawCondition);
                return orderWithDrawResponseVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步撤单
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        public void OrderWithDrawByAsync(OrderWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            // Condition and callback are checked separately so the log says which one was missing;
            // in both cases nothing is queued.
            if (orderWithDrawCondition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤单出错，参数orderWithDrawCondition值为空");
                return;
            }
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤单出错，参数callback值为空");
                return;
            }

            // Packs the callback and condition into one state object for QueueUserWorkItem;
            // OrderWithDrawState casts them back.
            WaitCallStateVO par = new WaitCallStateVO();
            par.CallBack = callback;
            par.RequestCondition = orderWithDrawCondition;
            WaitCallback tempCallBack = new WaitCallback(OrderWithDrawState);
            ThreadPool.QueueUserWorkItem(tempCallBack, par);
        }

        /// <summary>
        /// 撤单异步操作
        /// </summary>
        /// <param name="o"></param>
        private void OrderWithDrawState(Object o)
        {
            // Declared outside the try so the catch block can still reach the callback after a
            // failure.
            WaitCallStateVO param = null;
            bool callbackInvoked = false;
            try
            {
                param = (WaitCallStateVO)o;
                OrderWithDrawConditionVO orderWithDrawCondition = (OrderWithDrawConditionVO)param.RequestCondition;

                // If this throws, the failure is logged and the callback receives null.
                OrderWithDrawResponseVO responseResult = OrderWithDraw(orderWithDrawCondition);
                // Set before the call so that an exception thrown by the caller's own callback is
                // only logged and does not cause a second call with null.
                callbackInvoked = true;
                param.CallBack(responseResult);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // param stays null only if the state cast failed; then there is no callback to
                // notify.
                if (!callbackInvoked && param != null && param.CallBack != null)
                {
                    try
                    {
                        // Guarded separately so that a callback failing on the null result is
                        // logged and does not escape the pool thread.
                        param.CallBack(null);
                    }
                    catch (Exception callbackEx)
                    {
                        IssueMemoryData.GetInstance().IssueLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 撤单实际操作
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        private OrderWithDrawResponseVO OrderWithDraw(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            UserInfoVO _user = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (_user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤单查询出错，用户信息为空");
                return null;
            }

            OrderWithDrawRequestVO request = new OrderWithDrawRequestVO();
            request.UserID = _user.UserID;
            // The session ID is assigned directly here, without the string conversion used by the
            // other services in this document.
            request.SessionID = _user.UserLogoedInfo.SessionID;
            request.OrderNo = orderWithDrawCondition.OrderNo;
            OrderWithDrawResponseVO response =
                (OrderWithDrawResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤单出错，返回包为空");
            }
            else
            {
                // For example, a RetCode of -2 fills RetMessage and logs it. The response is still
                // returned, so the caller checks RetCode.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("撤单失败:{0}", response.Result.RetMessage.ToString()));
                }
            }
            return response;
        }
    }
}

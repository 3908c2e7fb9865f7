/*
 * Cancels an existing order by its order number through the "SaleTrader" channel.
 * OrderWithDrawBySync calls OrderWithDraw directly and turns exceptions into a logged null.
 * OrderWithDrawByAsync queues OrderWithDrawState on the thread pool, which calls OrderWithDraw
 * directly and reports the outcome through the caller's callback. Unlike placing an order, a
 * withdrawal does not touch the in-memory order list.
 */
using System;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleService.VO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;


namespace SaleService.Service
{
    /// <summary>
    /// 委托撤单服务类
    /// </summary>
    public class OrderWithDrawService
    {
        #region 撤单
        /// <summary>
        /// 同步撤单
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        public OrderWithDrawResponseVO OrderWithDrawBySync(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            // A null condition and any exception inside OrderWithDraw both give null, so null
            // alone does not tell which happened.
            if (orderWithDrawCondition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步撤单出错，参数值orderWithDrawCondition为空"));
                return null;
            }
            try
            {
                OrderWithDrawResponseVO orderWithDrawResonseVO = OrderWithDraw(orderWithDrawCondition);
                return orderWithDrawResonseVO;
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步撤单
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <param name="callback"></param>
        public void OrderWithDrawByAsync(OrderWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            // If either argument is null, the call is logged and nothing is queued, so the
            // callback is never invoked.
            if (orderWithDrawCondition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("异步撤单出错，参数orderWithDrawCondition值为空"));
                return;
            }
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("异步撤单出错，参数callback值为空"));
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = orderWithDrawCondition;
            WaitCallback orderWithDrawState = new WaitCallback(OrderWithDrawState);
            ThreadPool.QueueUserWorkItem(orderWithDrawState, waitCallStateVO);
        }


        /// <summary>
        /// 异步状态撤单
        /// </summary>
        /// <param name="o"></param>
        private void OrderWithDrawState(Object o)
        {
            WaitCallStateVO waitCallStateVO = o as WaitCallStateVO;
            // Records whether the callback was reached, so the catch block can tell a failed
            // withdrawal from a callback that threw.
            bool callbackInvoked = false;
            try
            {
                OrderWithDrawConditionVO orderWithDrawCondition = waitCallStateVO.RequestCondition as OrderWithDrawConditionVO;
                OrderWithDrawResponseVO orderWithDrawResponseVO = OrderWithDraw(orderWithDrawCondition);
                // Set before the call, so a callback that throws is not called a second time with
                // null. If OrderWithDraw throws first, the flag is still false and the callback
                // receives null instead.
                callbackInvoked = true;
                waitCallStateVO.CallBack(orderWithDrawResponseVO);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
                if (!callbackInvoked && waitCallStateVO != null && waitCallStateVO.CallBack != null)
                {
                    // The fallback call is wrapped separately, so an exception from the callback
                    // here is only logged and does not escape the pool thread.
                    try
                    {
                        waitCallStateVO.CallBack(null);
                    }
                    catch (Exception ex)
                    {
                        SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        private OrderWithDrawResponseVO OrderWithDraw(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            // Needs a current user with a non-null UserLogoedInfo. A missing user returns null,
            // and missing login info throws, which the callers' catch blocks log.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("撤单查询出错，用户信息为空"));
                return null;
            }
            OrderWithDrawRequestVO orderWithDrawRequestVO = new OrderWithDrawRequestVO();
            orderWithDrawRequestVO.UserID = userInfo.UserID;
            orderWithDrawRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            orderWithDrawRequestVO.OrderNo = orderWithDrawCondition.OrderNo;
            OrderWithDrawResponseVO orderWithDrawResponseVO = (OrderWithDrawResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(orderWithDrawRequestVO);
            if (orderWithDrawResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("撤单出错，返回包为空"));
            }
            else if (orderWithDrawResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode marks rejection. SetRetMessage records the result under
                // "SaleTrader", and the failed response is returned unchanged for the caller to
                // inspect.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", orderWithDrawResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("撤单失败:{0}", orderWithDrawResponseVO.Result.RetMessage.ToString()));
            }
            return orderWithDrawResponseVO;
        }
        #endregion
    }
}

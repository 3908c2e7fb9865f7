/*
 * Asks the TimebargainTrader communicator for the order reference quantity for the commodity,
 * BuySell, OrderTransfer and price given in a condition. Both public methods share the name
 * OrderBuySellQtyQuerySync: the one taking a WaitCallback queues work whose pool thread calls the
 * one-argument overload and hands its result to the callback. That overload catches its own
 * exceptions, so on a query failure the callback receives null rather than being skipped. The
 * whole response object is returned, not just its Result.
 */
using System;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using TimebargainService.VO.TimebargainTradeVO;
using System.Threading;

namespace TimebargainService.Service.TimebargainTradeService
{
    public class OrderBuySellQtyQueryService
    {
        /// <summary>
        /// 下单参考量同步查询
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO"></param>
        /// <returns></returns>
        public OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            // A null condition returns null before any request is built.
            if (orderBuySellQtyQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步查询下单参考量出错,参数为空");
                return null;
            }
            else 
            {
                try
                {
                    return OrderBuySellQtyQuery(orderBuySellQtyQueryConditionVO); ;
                }
                catch (Exception e)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询下单参考量失败：{0}", e.Message.ToString()));
                    return null;
                }
            }
        }
        /// <summary>
        /// 下单参考量异步查询
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO"></param>
        public void OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO,WaitCallback waitCallback)
        {
            // If either argument is null the error is logged, nothing is queued and the callback
            // never runs.
            if (orderBuySellQtyQueryConditionVO == null || waitCallback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询下单参考量出错,参数为空");
                return;
            }            
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            //回调函数
            waitCallStateVO.CallBack = waitCallback;
            //设置参数
            waitCallStateVO.RequestCondition = orderBuySellQtyQueryConditionVO;
            // waitCallback2 wraps the private worker, while the caller's waitCallback travels
            // inside the state object.
            WaitCallback waitCallback2 = new WaitCallback(OrderBuySellQtyQueryCallback);
            ThreadPool.QueueUserWorkItem(waitCallback2, waitCallStateVO);
        }

        /// <summary>
        /// Runs on a pool thread. The as-cast gives null for a wrong state type, so the
        /// RequestCondition access throws and is logged; exceptions thrown by the callback are also
        /// only logged.
        /// </summary>
        private void OrderBuySellQtyQueryCallback(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = o as WaitCallStateVO;
                OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO = (OrderBuySellQtyQueryConditionVO)waitCallStateVO.RequestCondition;
                // Calling the one-argument overload reuses its null check and exception handling,
                // so the callback gets null for any query failure.
                waitCallStateVO.CallBack(OrderBuySellQtyQuerySync(orderBuySellQtyQueryConditionVO));
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message);
            }
        }

        private OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuery(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            UserInfoVO sessionVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            // With no logged-in user, null is returned and no request is sent.
            if (sessionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询下单参考量出错,用户信息为空");
                return null;
            }
            OrderBuySellQtyQueryRequestVO orderBuySellQtyQueryReqVO = new OrderBuySellQtyQueryRequestVO();
            orderBuySellQtyQueryReqVO.UserID = sessionVO.UserID;
            // The request takes the session ID as a string, hence the ToString here.
            orderBuySellQtyQueryReqVO.SessionID = sessionVO.UserLogoedInfo.SessionID.ToString();
            orderBuySellQtyQueryReqVO.BuySell = orderBuySellQtyQueryConditionVO.BuySell;
            orderBuySellQtyQueryReqVO.OrderTransfer = orderBuySellQtyQueryConditionVO.OrderTransfer;
            orderBuySellQtyQueryReqVO.CommodityID = orderBuySellQtyQueryConditionVO.CommodityID;
            orderBuySellQtyQueryReqVO.Price = orderBuySellQtyQueryConditionVO.Price;
            OrderBuySellQtyQueryResponseVO orderBuySellQtyQueryResVO = (OrderBuySellQtyQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(orderBuySellQtyQueryReqVO);
            // Null for a missing response or a negative RetCode; otherwise the full response,
            // whose Result the caller reads.
            if (orderBuySellQtyQueryResVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询下单参考量失败,返回的信息为空");
                return null;
            }
            if (orderBuySellQtyQueryResVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(orderBuySellQtyQueryResVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询下单参考量出错：{0}", orderBuySellQtyQueryResVO.Result.RetMessage.ToString()));
                return null;
            }
            return orderBuySellQtyQueryResVO;
        }
    }
}

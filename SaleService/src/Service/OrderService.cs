/*
 * Places buy or sell orders through the "SaleTrader" channel and, when the server accepts one,
 * records it in the user's in-memory order list. OrderBySync and OrderByAsync are the entry
 * points. The async form queues OrderState on the thread pool, which calls OrderBySync and passes
 * the result to the caller's callback. Order builds the request from the condition plus the
 * current user's ID and session. On success it merges a new order record into the user data via
 * HandleOrderInfo, under the static OrderDataLock. Failures are logged and yield null or the
 * server's failed response rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using UtilCommon;
using SaleService.VO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleService.Enum;

namespace SaleService.Service
{
    /// <summary>
    /// 委托下单服务类
    /// </summary>
    public class OrderService
    {
        /// <summary>
        /// Static, so one lock is shared by every OrderService instance, and successful orders from
        /// this class merge into the order list one at a time.
        /// </summary>
        private static readonly object OrderDataLock = new object();

        #region 下单
        /// <summary>
        /// 同步下单
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <returns></returns>
        public OrderResponseVO OrderBySync(OrderConditionVO orderConditionVO)
        {
            // A null condition and any exception thrown by Order both end as a logged null, so
            // null alone does not say which of the two happened.
            if (orderConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步下单出错，参数orderConditionVO值为空"));
                return null;
            }
            try
            {
                // Order returns null when no user is logged in. When the server reports failure,
                // Order returns that response unchanged, so a non-null result still needs its
                // RetCode checked.
                OrderResponseVO orderResponseVO = Order(orderConditionVO);
                return orderResponseVO;
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步下单
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <param name="callBack"></param>
        public void OrderByAsync(OrderConditionVO orderConditionVO, WaitCallback callBack)
        {
            // Both arguments are checked before anything is queued; if either is null, nothing
            // runs and the callback is never called.
            if (orderConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("异步下单出错，参数orderConditionVO值为空"));
                return;
            }
            if (callBack == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("异步下单出错，参数callBack值为空"));
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            waitCallStateVO.RequestCondition = orderConditionVO;
            WaitCallback order = new WaitCallback(OrderState);
            ThreadPool.QueueUserWorkItem(order, waitCallStateVO);
        }

        /// <summary>
        /// 异步状态下单
        /// </summary>
        /// <param name="o"></param>
        private void OrderState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = o as WaitCallStateVO;
                OrderConditionVO orderConditionVO = waitCallStateVO.RequestCondition as OrderConditionVO;
                // Going through OrderBySync means exceptions from the order itself are already
                // caught there; the catch below only sees failures in unpacking the state or
                // inside the callback.
                OrderResponseVO orderResponseVO = OrderBySync(orderConditionVO);
                // The callback runs on the pool thread, not the caller's thread. If the order
                // throws, the callback receives null.
                waitCallStateVO.CallBack(orderResponseVO);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <returns></returns>
        private OrderResponseVO Order(OrderConditionVO orderConditionVO)
        {
            // The current user must also have a non-null UserLogoedInfo, or reading SessionID
            // throws and OrderBySync returns null.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("下单出错，用户信息为空"));
                return null;
            }
            OrderRequestVO orderRequestVO = new OrderRequestVO();
            orderRequestVO.UserID = userInfo.UserID;
            orderRequestVO.BuySell = orderConditionVO.BuySell;
            orderRequestVO.CommodityID = orderConditionVO.CommodityID;
            orderRequestVO.OrderPrice = orderConditionVO.Price;
            orderRequestVO.OrderType = orderConditionVO.OrderType;
            orderRequestVO.OrderQuantity = orderConditionVO.Quantity;
            orderRequestVO.TimeConsuming = orderConditionVO.TimeConsuming;
            orderRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            orderRequestVO.PendingNO = orderConditionVO.PendingNO;
            OrderResponseVO orderResponseVO = (OrderResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(orderRequestVO);
            if (orderResponseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("下单出错，返回包为空"));
            }
            else if (orderResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode marks rejection. SetRetMessage stores the result under the
                // "SaleTrader" key before logging, and the failed response is still returned.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", orderResponseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("下单出错:{0}", orderResponseVO.Result.RetMessage.ToString()));
            }
            else
            {
                //下单成功后，用返回的下单信息，更新内存中委托信息
                List<OrderResultCollectionVO> orderDataTab = new List<OrderResultCollectionVO>();
                // The record combines the caller's condition with the server-issued order number
                // and time. BalanceQty starts equal to the ordered quantity. Example: buying 10
                // with OrderNO "1024" gives OrderNo 1024, OrderQuantity 10 and BalanceQty 10.
                OrderResultCollectionVO orderResultCollectionVO = new OrderResultCollectionVO();
                orderResultCollectionVO.BalanceQty = orderConditionVO.Quantity;
                orderResultCollectionVO.BSFlag = orderConditionVO.BuySell;
                orderResultCollectionVO.CommodityID = orderConditionVO.CommodityID;
                orderResultCollectionVO.OrderNo = ConvertType.StrToLong(orderResponseVO.Result.OrderNO);
                orderResultCollectionVO.OrderPrice = orderConditionVO.Price;
                orderResultCollectionVO.OrderType = orderConditionVO.OrderType;
                orderResultCollectionVO.OrderQuantity = orderConditionVO.Quantity;
                orderResultCollectionVO.OrderTime = orderResponseVO.Result.OrderTime;
                orderResultCollectionVO.Status = 1;
                orderResultCollectionVO.WithdrawTime = string.Empty;
                orderDataTab.Add(orderResultCollectionVO);
                //获取内存中用户数据
                UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
                if (userData == null)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error("委托查询出错，内存中没有用户数据");
                    // The order has already been accepted by the server at this point, so the
                    // caller still receives the response when there is no user data.
                    return orderResponseVO;
                }
                // The lock covers both reading and writing the stored list inside HandleOrderInfo,
                // so two orders finishing together through this class do not interleave their
                // updates.
                lock (OrderDataLock) { HandleOrderInfo(userData, orderDataTab); }
            }
            return orderResponseVO;
        }

        /// <summary>
        /// 更新或添加委托信息至内存
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="repOrderInfoList"></param>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // Merges incoming records into the list stored under the OrderData key, first adding
            // an empty list there if the key is missing. Returns the stored list after merging, or
            // null when both lists are empty.
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            // If the stored value is not a List<OrderResultCollectionVO>, orderList becomes null and the
            // Count check throws.
            orderList = userData.HtDataInfo[EUserDataName.OrderData.ToString()] as List<OrderResultCollectionVO>;
            if (orderList.Count > 0)
            {
                // Records are matched by OrderNo: an incoming record replaces the stored one with
                // the same number, otherwise it is appended. The incoming list is emptied as it is
                // consumed. Example: stored 5 and 7 plus incoming 7 and 9 gives stored 5, new 7,
                // 9.
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO itemOrder = repOrderInfoList[0];
                    bool isModify = false;
                    for (int i = 0; i < orderList.Count; i++)
                    {
                        if (itemOrder.OrderNo == orderList[i].OrderNo)
                        {
                            orderList[i] = itemOrder;
                            isModify = true;
                            break;
                        }
                    }
                    if (!isModify)
                    {
                        orderList.Add(itemOrder);
                    }
                    repOrderInfoList.RemoveAt(0);
                }
            }
            else if (repOrderInfoList.Count > 0)
            {
                // With nothing stored yet, the incoming list object itself becomes the stored
                // list.
                orderList = repOrderInfoList;
            }
            else
            {
                return null;
            }
            // This write is needed in the branch above, where orderList has been replaced by a new list
            // object.
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderList;
            return orderList;
        }
        #endregion
    }
}

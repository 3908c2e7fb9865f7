/*
 * Places orders for the logged-in user through the "IssueTrader" communicator, either
 * synchronously or on the thread pool with a callback. Both paths use Order, which builds the
 * request from the caller's condition and the current session. When the server accepts an order,
 * Order adds a local order record to the OrderData list in the user's HtDataInfo, so the order
 * shows before the next order query. That list is the same entry OrderQueryService fills, and
 * HandleOrderInfo merges into it the same way, by order number.
 */
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueService.Enum;
using IssueService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilCommon;

namespace IssueService.Service
{
    /// <summary>
    /// 下单服务
    /// </summary>
    public class OrderService
    {
        /// <summary>
        /// 同步下单
        /// </summary>
        public OrderResponseVO OrderBySync(OrderConditionVO orderConditionVO)
        {
            // Returns the server's response, or null when the condition is null, no user is logged
            // in, the server sends nothing, or an exception occurs. A response with a negative
            // RetCode is also returned, so callers must check Result.RetCode.
            if (orderConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步下单出错，参数orderConditionVO值为空");
                return null;
            }

            try
            {
                OrderResponseVO orderResponseVO=Order(orderConditionVO);
                return orderResponseVO;
            }
            catch (System.Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步下单
        /// </summary>
        public void OrderByAsync(OrderConditionVO orderConditionVO, WaitCallback callBack)
        {
            // Returns at once; when validation fails, the failure is only logged and the callback
            // is never called.
            if (orderConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步下单出错，参数orderConditionVO值为空");
                return;
            }
            if (callBack == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步下单出错，参数callBack值为空");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            // The condition reaches the worker inside the state object, because a WaitCallback
            // takes a single argument.
            waitCallStateVO.RequestCondition = orderConditionVO;


            WaitCallback waitCallback = new WaitCallback(OrderState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// isCalledBack is set just before the callback, so an exception thrown inside the callback
        /// is logged without calling the callback a second time with null. An exception from Order
        /// makes the callback receive null, so the caller still gets an answer.
        /// </summary>
        private void OrderState(object o)
        {
            bool isCalledBack = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO) o;
                OrderConditionVO orderConditionVO = (OrderConditionVO) waitCallStateVO.RequestCondition;
                OrderResponseVO orderResponseVO = Order(orderConditionVO);
                isCalledBack = true;
                waitCallStateVO.CallBack(orderResponseVO);
            }
            catch (System.Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                // The type test handles a state object of another type: the cast above has then
                // failed and there is no callback to call.
                if (!isCalledBack && o is WaitCallStateVO)
                {
                    try
                    {
                        ((WaitCallStateVO) o).CallBack(null);
                    }
                    catch (System.Exception ex)
                    {
                        IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        private OrderResponseVO Order(OrderConditionVO orderConditionVO)
        {

            // Sends the order and, on success, records it locally. Null is returned only when no
            // user is logged in or the server sends nothing; other outcomes return the response
            // itself.
            UserInfoVO currentUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (currentUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("下单出错，用户信息为空");
                return null;
            }

            OrderRequestVO orderRequestVO = new OrderRequestVO();
            orderRequestVO.UserID = currentUserInfoVO.UserID;
            orderRequestVO.BuySell = orderConditionVO.BuySell;
            orderRequestVO.CommodityID = orderConditionVO.CommodityID;
            orderRequestVO.OrderPrice = orderConditionVO.Price;
            orderRequestVO.OrderQuantity = orderConditionVO.Quantity;
            orderRequestVO.TimeConsuming = orderConditionVO.TimeConsuming;
            orderRequestVO.SessionID = currentUserInfoVO.UserLogoedInfo.SessionID;

            OrderResponseVO orderResponseVO = (OrderResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(orderRequestVO);
            if (orderResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("下单出错，返回包为空");
            }
            else if (orderResponseVO.Result.RetCode < 0)
            {
                // Negative RetCode: the result is saved with SetRetMessage for display, and the
                // response is still returned to the caller.
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", orderResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("下单出错:{0}", orderResponseVO.Result.RetMessage.ToString()));
            }
            else
            {
                // Builds the record for a fresh order: status 1, the whole quantity as balance, no
                // withdraw time, and the order number and time taken from the reply. A later query
                // reply with the same OrderNo replaces it.
                List<OrderResultCollectionVO> repOrderInfoList=new List<OrderResultCollectionVO>();
                OrderResultCollectionVO orderResult=new OrderResultCollectionVO();
                orderResult.BalanceQty = orderConditionVO.Quantity;
                orderResult.BSFlag = orderConditionVO.BuySell;
                orderResult.CommodityID = orderConditionVO.CommodityID;
                // The reply's order number string becomes the long OrderNo, which is the key
                // HandleOrderInfo merges on.
                orderResult.OrderNo = ConvertType.StrToLong(orderResponseVO.Result.OrderNO);
                orderResult.OrderPrice = orderConditionVO.Price;
                orderResult.OrderQuantity = orderConditionVO.Quantity;
                orderResult.OrderTime = orderResponseVO.Result.OrderTime;
                orderResult.Status = 1;
                orderResult.WithdrawTime = string.Empty;
                repOrderInfoList.Add(orderResult);

                UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
                if (userData == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                    // If there is no user data, the cache is not updated, but the server accepted
                    // the order, so the response is still returned.
                    return orderResponseVO;
                }
                // The returned list is not needed here. The record reaches the local buffer file
                // only after OrderQueryService next receives orders, since only its merge marks
                // the file for writing.
                HandleOrderInfo(userData, repOrderInfoList);
            }

            return orderResponseVO;
        }

        /// <summary>
        /// 处理返回的委托信息
        /// </summary>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // Same merge as in OrderQueryService: each incoming order replaces the cached one with
            // an equal OrderNo or is appended, and the input list is emptied as it goes. From
            // Order it gets one record, e.g. cache [5, 6] and new order 7 give [5, 6, 7].
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();

            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }

            orderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];

            if (orderInfoList.Count > 0)
            {
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO orderInfo = repOrderInfoList[0];
                    bool isContain = false;
                    for (int i = 0; i < orderInfoList.Count; i++)
                    {
                        if (orderInfo.OrderNo == orderInfoList[i].OrderNo)
                        {
                            orderInfoList[i] = orderInfo;
                            isContain = true;
                            break;
                        }
                    }

                    if (!isContain)
                    {
                        orderInfoList.Add(orderInfo);
                    }

                    repOrderInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repOrderInfoList.Count > 0)
                {
                    // With an empty cache, the one-record list built in Order is itself stored as
                    // the cache.
                    orderInfoList = repOrderInfoList;
                }
                else
                {
                    return null;
                }
            }

            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderInfoList;
            return orderInfoList;
        }

    }
}

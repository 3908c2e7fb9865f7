/*
 * Sends one or more orders for the logged-in user to the trade server and records the accepted
 * ones in the user's in-memory order list. OrderBySync and OrderByAsync are the entry points. The
 * async one queues OrderState on the thread pool, which runs the synchronous path and passes the
 * result to the caller's callback. Order sends one request per condition through the shared
 * TimebargainTrader communicator, collects every response, and builds a local order record for
 * each accepted one. HandleOrderInfo then merges those records into the OrderData list by order
 * number; user, session and order data all come from the shared memory singletons, and the class
 * keeps no fields.
 */
using System;
using System.Collections.Generic;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using UtilCommon;
using System.Threading;
using SYSCommon;
using TimebargainService.VO.TimebargainTradeVO;
using TimebargainService.VO;
using TimebargainService.Enum;
using SYSCommon.VO.CommonVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    public class OrderPreService
    {
        /// <summary>
        /// 同步委托，此方法可能会耗时，前提条件需要用户登录成功
        /// </summary>
        /// <param name="orderConditionVO">委托实体</param>
        /// <returns>委托返回包</returns>
        public List<OrderResponseVO> OrderBySync(List<OrderConditionVO> orderConditionVO)
        {
            // A null list is rejected before the try block, so this ArgumentException reaches the
            // caller instead of being logged like the errors below.
            if (orderConditionVO == null)
            {
                throw new ArgumentException("同步下单出错，参数orderConditionVO值为空");
            }
            try
            {
                List<OrderResponseVO> orderResponseVO = this.Order(orderConditionVO);

                return orderResponseVO;
            }
            catch (Exception ex)
            {
                // Any failure inside Order, including a missing logged-in user, is logged and
                // turned into an empty list, so callers get an empty result instead of an
                // exception.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return new List<OrderResponseVO>();
            }
        }

        /// <summary>
        /// 异步下单,通过回调函数返回处理结果
        /// </summary>
        /// <param name="orderConditionVO">委托实体</param>
        /// <param name="callBack">回调函数</param>
        public void OrderByAsync(List<OrderConditionVO> orderConditionVO, WaitCallback callBack)
        {
            if (orderConditionVO == null)
            {
                throw new ArgumentException("异步下单出错，参数orderConditionVO值为空");
            }
            if (callBack == null)
            {
                throw new ArgumentException("异步下单出错，参数callBack值为空");
            }
            // The state object carries both the callback and the order list to the pool thread;
            // OrderState casts RequestCondition back to List<OrderConditionVO>, so the two sides
            // must agree on that type.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            waitCallStateVO.RequestCondition = orderConditionVO;

            WaitCallback orderCallBack = new WaitCallback(OrderState);
            // The method returns as soon as the work item is queued; the result is delivered later
            // on a thread-pool thread through callBack.
            ThreadPool.QueueUserWorkItem(orderCallBack, waitCallStateVO);
            return;
        }
        /// <summary>
        /// 异步下单回调方法
        /// </summary>
        /// <param name="o">WaitCallStateVO实体</param>
        private void OrderState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步下单出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<OrderConditionVO> orderConditionList = (List<OrderConditionVO>)waitCallStateVO.RequestCondition;
                // Going through OrderBySync means errors from Order are already logged and
                // replaced by an empty list, so the callback is still invoked in that case.
                List<OrderResponseVO> orderResponseVO = this.OrderBySync(orderConditionList);

                waitCallStateVO.CallBack(orderResponseVO);
            }
            catch (Exception es)
            {
                // Exceptions thrown by the caller's callback, or by the casts above, end here and
                // are only logged.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(es.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 下单核心方法
        /// </summary>
        /// <param name="orderConditionVO">委托实体</param>
        /// <returns>委托返回包</returns>
        private List<OrderResponseVO> Order(List<OrderConditionVO> orderConditionVO)
        {
            // Ordering requires a logged-in user; a null user throws, which OrderBySync logs and
            // turns into an empty list.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("下单出错，用户信息为空");
            }

            List<OrderResponseVO> orderResponseList = new List<OrderResponseVO>();

            // One request object is built once and reused: UserID and SessionID are set here for
            // all orders, and every per-order field is overwritten at the top of each loop pass.
            OrderRequestVO orderRequestVO = new OrderRequestVO();

            orderRequestVO.UserID = userInfoVO.UserID;
            orderRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();            

            foreach (OrderConditionVO conditionVO in orderConditionVO)
            {
                orderRequestVO.BuySell = conditionVO.BuySell;

                orderRequestVO.BillOrderType = conditionVO.BillOrderType;
                orderRequestVO.OrderTransfer = conditionVO.OrderTransfer;
                orderRequestVO.TimeTransferMode = conditionVO.TimeTransferMode;
                orderRequestVO.TranseferHoldID = conditionVO.TransferHoldNO;
                orderRequestVO.TransferMode = conditionVO.TransferMode;
                orderRequestVO.TransferPrice = conditionVO.TransferPrice;
                orderRequestVO.CommodityID = conditionVO.CommodityID;
                orderRequestVO.OrderPrice = conditionVO.Price;
                orderRequestVO.OrderQuantity = conditionVO.Quantity;
                orderRequestVO.TimeConsuming = conditionVO.TimeConsuming;

                // Each condition is sent as its own blocking request, so a list of N conditions
                // costs N round trips made one after another.
                OrderResponseVO repOrderVO = (OrderResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(orderRequestVO);
                if (repOrderVO == null)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("下单出错，返回包为空");
                }
                else if (repOrderVO.Result.RetCode < 0)
                {
                    // A negative RetCode marks a rejected order: the result is stored through
                    // SetRetMessage and logged, and no local order record is made for it.
                    TimebargainMemoryData.GetInstance().SetRetMessage(repOrderVO.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("下单出错:{0}", repOrderVO.Result.RetMessage.ToString()));
                }
                else
                {
                    // For an accepted order the local record copies the request values and takes
                    // the order number and time from the server; BalanceQty starts equal to the
                    // ordered quantity, Status is set to 1 and WithdrawTime is empty.
                    OrderResultCollectionVO orderInfo = new OrderResultCollectionVO();
                    orderInfo.BalanceQty = conditionVO.Quantity;
                    orderInfo.BillOrderType = conditionVO.BillOrderType;
                    orderInfo.BuySell = conditionVO.BuySell;
                    orderInfo.OrderTransfer = conditionVO.OrderTransfer;
                    orderInfo.TransferMode = conditionVO.TransferMode;
                    orderInfo.TimeTransferFlag = conditionVO.TimeTransferMode;
                    orderInfo.TransferHoldID = conditionVO.TransferHoldNO;
                    orderInfo.TransferPrice = conditionVO.TransferPrice;

                    orderInfo.CommodityID = conditionVO.CommodityID;
                    // The server returns the order number as a string; the converted long is the
                    // key HandleOrderInfo matches on.
                    orderInfo.OrderNo = ConvertType.StrToLong(repOrderVO.Result.OrderNO);
                    orderInfo.OrderPrice = conditionVO.Price;
                    orderInfo.OrderQuantity = conditionVO.Quantity;
                    orderInfo.OrderTime = repOrderVO.Result.OrderTime;
                    orderInfo.Status = 1;
                    orderInfo.WithdrawTime = string.Empty;

                    orderInfoList.Add(orderInfo);
                }

                // The response is added whatever its outcome, null included, so the returned list
                // has one entry per condition in the same order.
                orderResponseList.Add(repOrderVO);
            }

            //获取当前用户数据
            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托查询出错，内存中没有用户数据");
                // Without user data the local order list is not updated, but the orders were
                // already sent, so their responses are still returned to the caller.
                return orderResponseList;
            }
            // Only accepted orders reach the merge; its return value is not needed here because
            // the merge writes its result into userData itself.
            this.HandleOrderInfo(userData, orderInfoList);
            
            return orderResponseList;
        }

        /// <summary>
        /// 更新内存数据
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repOrderInfoList">下单生成的委托信息</param>
        /// <returns>委托查询返回包</returns>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            // Creates an empty OrderData entry on first use so the cast below always finds a list.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            orderList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];

            //如果原有数据文件有数据，则此次数据只在原有数据基础上更新
            if (orderList.Count > 0)
            {
                // Merges by OrderNo: each new record replaces the stored one with the same number,
                // or is appended if none matches. Example: stored orders 5 and 7 plus new orders 7
                // and 9 give 5, the new 7, then 9. The input list is emptied as it is consumed.
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO orderInfo = repOrderInfoList[0];
                    bool hasThisOrder = false;
                    for (int i = 0; i < orderList.Count; i++)
                    {
                        if (orderInfo.OrderNo == orderList[i].OrderNo)
                        {
                            orderList[i] = orderInfo;
                            hasThisOrder = true;
                            break;
                        }
                    }
                    if (!hasThisOrder)
                    {
                        orderList.Add(orderInfo);
                    }

                    repOrderInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repOrderInfoList.Count > 0)
                {
                    // With nothing stored yet, the incoming list object itself becomes the stored
                    // list instead of a copy.
                    orderList = repOrderInfoList;
                }
                else
                {
                    // With nothing stored and nothing new, null is returned and the empty entry
                    // created above stays in place.
                    return null;
                }
            }
            // Writing back is needed for the branch above, where orderList is a different object
            // from the one in the dictionary.
            userData.HtDataInfo[(EUserDataName.OrderData).ToString()] = orderList;
            return orderList;
        }
    }
}

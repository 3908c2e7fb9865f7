/*
 * Places an order through the TimebargainTrader communicator, blocking or on a thread-pool thread,
 * and on success records it in the current user's in-memory order list. Order copies the condition
 * plus the user's ID and session ID into the request; if the server answers with a RetCode of zero
 * or above, it builds an order entry from the condition and the server's order number and time.
 * HandleOrderInfo merges that entry into the list stored under the OrderData key of the user data.
 * OrderState makes sure an async caller hears back with null when Order throws.
 */
using System;
using System.Collections.Generic;
using UtilCommon;
using UtilLog;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using TimebargainService.VO.TimebargainTradeVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using TimebargainService.VO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO;
using SYSCommon;
using TimebargainService.Enum;

namespace TimebargainService.Service.TimebargainTradeService
{
    public class OrderService
    {
        /// <summary>
        /// 同步下单
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <returns></returns>
        public OrderResponseVO OrderBySync(OrderConditionVO orderConditionVO)
        {
            // A null condition returns null without contacting the server; an exception from Order
            // is logged and also gives null.
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步下单出错，参数orderConditionVO值为空");
                return null;
            }
            try
            {
                OrderResponseVO orderResVO = Order(orderConditionVO);
                return orderResVO;
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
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
            // Validation runs on the calling thread; on failure nothing is queued and the callback
            // never runs.
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步下单出错，参数orderConditionVO值为空");
                return;
            }
            if (callBack == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步下单出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            //设置回调函数
            waitCallStateVO.CallBack = callBack;
            //设置请求参数
            waitCallStateVO.RequestCondition = orderConditionVO;
            //等待回调委托
            WaitCallback waitCallback = new WaitCallback(OrderState);
            // The state object carries both the callback and the condition, because
            // QueueUserWorkItem passes a single object to OrderState.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// Runs on a thread-pool thread. If Order throws, the error is logged and the callback
        /// receives null; if the callback itself throws, the error is only logged and the callback
        /// is not called again.
        /// </summary>
        private void OrderState(object o)
        {
            // Declared outside the try so the catch can still reach the callback after a failure
            // in Order.
            WaitCallStateVO waitCallSaveVO = null;
            bool callBackInvoked = false;
            try
            {
                waitCallSaveVO = (WaitCallStateVO)o;
                OrderConditionVO orderConditionVO = (OrderConditionVO)waitCallSaveVO.RequestCondition;
                OrderResponseVO orderResVO = Order(orderConditionVO);
                // Set just before the call, so an exception thrown inside the callback counts as
                // already invoked and does not trigger the null callback below.
                callBackInvoked = true;
                waitCallSaveVO.CallBack(orderResVO);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                // If the cast of o itself failed, waitCallSaveVO is still null and no callback is
                // made; a failed RequestCondition cast or a throw from Order leads to
                // CallBack(null).
                if (!callBackInvoked && waitCallSaveVO != null && waitCallSaveVO.CallBack != null)
                {
                    try
                    {
                        waitCallSaveVO.CallBack(null);
                    }
                    catch (Exception ex)
                    {
                        TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                    }
                }
            }
        }

        private OrderResponseVO Order(OrderConditionVO orderConditionVO)
        {
            // With no logged-in user, null is returned without sending the order; through
            // OrderState this reaches the callback as an ordinary null result.
            UserInfoVO sessionVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (sessionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("下单出错，用户信息为空");
                return null;
            }
            OrderRequestVO orderReqVO = new OrderRequestVO();           
            orderReqVO.UserID = sessionVO.UserID;
            orderReqVO.BuySell = orderConditionVO.BuySell;
            orderReqVO.BillOrderType = orderConditionVO.BillOrderType;
            orderReqVO.OrderTransfer = orderConditionVO.OrderTransfer;
            orderReqVO.TimeTransferMode = orderConditionVO.TimeTransferMode;
            // The request field is spelt TranseferHoldID and takes the condition's TransferHoldNO;
            // Price and Quantity become OrderPrice and OrderQuantity.
            orderReqVO.TranseferHoldID = orderConditionVO.TransferHoldNO;
            orderReqVO.TransferMode = orderConditionVO.TransferMode;
            orderReqVO.TransferPrice = orderConditionVO.TransferPrice;
            orderReqVO.CommodityID = orderConditionVO.CommodityID;
            orderReqVO.OrderPrice = orderConditionVO.Price;
            orderReqVO.OrderQuantity = orderConditionVO.Quantity;
            orderReqVO.TimeConsuming = orderConditionVO.TimeConsuming;
            orderReqVO.SessionID = sessionVO.UserLogoedInfo.SessionID;
            OrderResponseVO orderResVO = (OrderResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(orderReqVO);
            // The response is returned in all three branches, including the server-error one, so
            // callers must check Result.RetCode themselves; only the success branch touches the
            // order cache.
            if (orderResVO == null || orderResVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("下单出错，返回包为空");
            }
            else if (orderResVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(orderResVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("下单出错:{0}", orderResVO.Result.RetMessage.ToString()));
            }
            else
            {
                //添加委托信息
                List<OrderResultCollectionVO> repOrderInfoList = new List<OrderResultCollectionVO>();

                // The cache entry uses the caller's own condition values, with only OrderNo and
                // OrderTime taken from the server; BalanceQty starts equal to the full Quantity,
                // Status is fixed at 1 and WithdrawTime is empty.
                OrderResultCollectionVO repOrderVO = new OrderResultCollectionVO();
                repOrderVO.BalanceQty = orderConditionVO.Quantity;
                repOrderVO.BuySell = orderConditionVO.BuySell;
                repOrderVO.CommodityID = orderConditionVO.CommodityID;
                repOrderVO.OrderNo = ConvertType.StrToLong(orderResVO.Result.OrderNO);
                repOrderVO.OrderPrice = orderConditionVO.Price;
                repOrderVO.OrderQuantity = orderConditionVO.Quantity;
                repOrderVO.OrderTransfer = orderConditionVO.OrderTransfer;
                repOrderVO.TransferMode = orderConditionVO.TransferMode;
                repOrderVO.TransferPrice = orderConditionVO.TransferPrice;
                repOrderVO.TransferHoldID = orderConditionVO.TransferHoldNO;
                repOrderVO.BillOrderType = orderConditionVO.BillOrderType;
                repOrderVO.TimeTransferFlag = orderConditionVO.TimeTransferMode;
                repOrderVO.OrderTime = orderResVO.Result.OrderTime;
                repOrderVO.Status = (short)1;
                repOrderVO.WithdrawTime = String.Empty;
                repOrderInfoList.Add(repOrderVO);
                // The order list lives in the HtDataInfo table of the user data held by
                // TimebargainMemoryData.
                UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
                // If there is no user data, the cache is not updated, but the server accepted
                // the order, so the response is still returned.
                if (userData == null)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托查询出错，内存中没有用户数据");
                    return orderResVO;
                }
                //委托信息
                HandleOrderInfo(userData, repOrderInfoList);
            }
            return orderResVO;
        }
        /// <summary>
        /// 把新的委托信息与原有的委托信息合并
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repOrderInfoList">下单请求返回的委托信息</param>
        /// <returns>合并后的委托信息</returns>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            List<OrderResultCollectionVO> orderResCollectionVOList = new List<OrderResultCollectionVO>();
            //判断内存中是否存在委托数据
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                // Creating an empty list for a missing key guarantees that the lookup and cast
                // below find a value.
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            // The cast throws if another type is stored under the key; Order does not catch it, so
            // the sync caller and the async callback both get null even though the server already
            // accepted the order.
            orderResCollectionVOList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            //内存中有委托数据
            if (orderResCollectionVOList.Count > 0)
            {
                // Each incoming entry is matched by OrderNo: a match is replaced in place,
                // otherwise the entry is appended, and the loop empties repOrderInfoList. Example:
                // a cache holding orders 10 and 11, given incoming 11 and 12, ends as 10, the new
                // 11, then 12.
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO repOrderVO = repOrderInfoList[0];
                    bool isAlwaysExg = false;
                    for (int i = 0; i < orderResCollectionVOList.Count; i++)
                    {
                        //判断是否为相同的委托（委托单号相同）
                        if (repOrderVO.OrderNo == orderResCollectionVOList[i].OrderNo)
                        {
                            //替换之前的信息
                            orderResCollectionVOList[i] = repOrderVO;
                            isAlwaysExg = true;
                            break;
                        }
                    }
                    //判断是否为新的委托
                    if (!isAlwaysExg)
                    {
                        //添加该委托单
                        orderResCollectionVOList.Add(repOrderVO);
                    }
                    //把该条委托信息移除
                    repOrderInfoList.RemoveAt(0);
                }
            }
            //内存中没有委托数据
            else
            {
                // With an empty cache the incoming list instance itself becomes the cached list,
                // not a copy.
                if (repOrderInfoList.Count > 0)
                {
                    orderResCollectionVOList = repOrderInfoList;
                }
                else
                {
                    // Nothing to store, so null is returned and the empty list created above stays
                    // under the key; Order always passes one entry, so it never reaches this
                    // branch.
                    return null;
                }
            }
            // In the merge branch this reassigns the same instance; it matters for the empty-cache
            // branch, where a different list takes the key. Order ignores the returned list.
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderResCollectionVOList;
            return orderResCollectionVOList;
        }
    }
}

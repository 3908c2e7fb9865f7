/*
 * Places a batch of orders for the current user over the "IssueTrader" communicator, one request
 * per condition, then merges the accepted orders into the user's cached order list. The
 * synchronous and asynchronous entry points both end in Order; the asynchronous one runs it on the
 * thread pool and reports through the caller's callback. Order builds an OrderResultCollectionVO
 * for each accepted order from the caller's condition plus the order number and time the server
 * returned. HandleOrderInfo then folds these into the list stored in UserDataVO.HtDataInfo under
 * the OrderData key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilCommon;

namespace IssueService.Service
{
    /// <summary>
    /// issue业务逻辑-->下单服务
    /// </summary>
    public class OrderPreService
    {
        /// <summary>
        /// 同步下单
        /// </summary>
        /// <param name="orderConditionVO"></param>
        /// <returns></returns>
        public List<OrderResponseVO> OrderBySync(List<OrderConditionVO> orderConditionVO)
        {
            // A null list is rejected with an ArgumentException that this method does not catch,
            // while failures inside Order become an empty list.
            if (orderConditionVO == null)
            {
                throw new ArgumentException("同步下单出错，参数orderConditionVO值为空");
            }

            try
            {
                List<OrderResponseVO> resultList = this.Order(orderConditionVO);
                return resultList;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // An empty list signals failure, so callers cannot distinguish it from the result
                // of an empty input list.
                return new List<OrderResponseVO>();
            }
        }
        /// <summary>
        /// 异步下单
        /// </summary>
        /// <param name="orderConditionVO">分割后的下单列表</param>
        public void OrderByAsync(List<OrderConditionVO> orderConditionVO, WaitCallback callBack)
        {
            // These checks run on the caller's thread and throw before anything is queued.
            if (orderConditionVO == null)
            {
                throw new ArgumentException("异步下单出错，参数orderConditionVO值为空");
            }
            if (callBack == null)
            {
                throw new ArgumentException("异步下单出错，参数callBack值为空");
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callBack;
            state.RequestCondition = orderConditionVO;
            WaitCallback waitCallback = new WaitCallback(this.OrderState);

            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }
        /// <summary>
        /// 异步下单状态
        /// </summary>
        /// <param name="o"></param>
        private void OrderState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步下单出错，参数为空");
            }
            // Set once the orders are done, so an exception thrown by the callback itself is
            // logged without calling the callback a second time.
            bool ordered = false;
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<OrderConditionVO> orderList = (List<OrderConditionVO>)state.RequestCondition;
                List<OrderResponseVO> resultList = Order(orderList);

                // If Order throws, the callback gets the empty list the synchronous call returns.
                ordered = true;
                state.CallBack.Invoke(resultList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!ordered && failedState != null && failedState.CallBack != null)
                {
                    failedState.CallBack.Invoke(new List<OrderResponseVO>());
                }
            }
        }
        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="orderConditionVO">下单VO</param>
        /// <returns>下单返回包List</returns>
        private List<OrderResponseVO> Order(List<OrderConditionVO> orderConditionVO)
        {
            // A missing user throws instead of returning null; both entry points catch it and
            // report an empty list.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("下单出错，用户信息为空");
            }

            List<OrderResponseVO> resultList = new List<OrderResponseVO>();
            // One request object is reused for every condition: user and session are set once, and
            // the order fields below are overwritten on each pass.
            OrderRequestVO reqOrderInfo = new OrderRequestVO();

            // 客户号
            reqOrderInfo.UserID = userInfo.UserID;
            // 会话ID
            reqOrderInfo.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<OrderResultCollectionVO> repOrderInfoList = new List<OrderResultCollectionVO>();
            foreach (OrderConditionVO condition in orderConditionVO)
            {
                reqOrderInfo.BuySell = condition.BuySell;
                reqOrderInfo.CommodityID = condition.CommodityID;
                reqOrderInfo.OrderPrice = condition.Price;
                reqOrderInfo.OrderQuantity = condition.Quantity;

                // Each order is sent and answered in turn, so a batch of N conditions makes N
                // round trips.
                OrderResponseVO res = (OrderResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqOrderInfo);
                if (res == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("下单出错，返回包为空");
                }
                else
                {
                    if (res.Result.RetCode < 0)
                    {
                        //保存错误信息
                        IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", res.Result);
                        IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("下单出错:{0}", res.Result.RetMessage.ToString()));
                    }
                    else
                    {
                        // Only accepted orders reach the cache, and each cached entry starts with
                        // its balance equal to the ordered quantity and an empty withdraw time.
                        OrderResultCollectionVO repInfo = new OrderResultCollectionVO();
                        repInfo.BalanceQty = condition.Quantity;
                        repInfo.BSFlag = condition.BuySell;
                        repInfo.CommodityID = condition.CommodityID;
                        repInfo.OrderNo = ConvertType.StrToLong(res.Result.OrderNO);
                        repInfo.OrderPrice = condition.Price;
                        repInfo.OrderQuantity = condition.Quantity;
                        repInfo.OrderTime = res.Result.OrderTime;
                        repInfo.Status = 1;
                        repInfo.WithdrawTime = string.Empty;


                        repOrderInfoList.Add(repInfo);
                    }
                }
                // Every response is added, null or failed ones included, so resultList holds one
                // entry per condition in input order; callers check each entry for null and
                // RetCode.
                resultList.Add(res);
            }

            #region 保存委托单信息
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                // Orders were already sent by now, so a missing user data cache skips caching
                // but still returns the responses to the caller.
                return resultList;
            }

            // Order ignores the returned list; the merge takes effect by writing into
            // userData.HtDataInfo.
            this.HandleOrderInfo(userData, repOrderInfoList);

            #endregion
  
            return resultList;
        }


        /// <summary>
        /// 以供修改委托数据，也提供续传数据
        /// </summary>
        /// <param name="userData">用户数据缓存</param>
        /// <param name="repOrderInfoList">返回的新数据</param>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // Merges new orders into the cached list by order number: a match replaces the cached
            // entry in place, and a new number is appended. For example, a cache of orders 10 and
            // 11 merged with new orders 11 and 12 becomes 10, the new 11, then 12.
            List<OrderResultCollectionVO> orderDataList = new List<OrderResultCollectionVO>();
            //没有分配对象则分配新的
            if (!userData.HtDataInfo.ContainsKey(Enum.EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(Enum.EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }

            //得到缓存中的委托数据
            orderDataList = (List<OrderResultCollectionVO>)userData.HtDataInfo[Enum.EUserDataName.OrderData.ToString()];
            //比较
            if (orderDataList.Count > 0)
            {
                //循环添加或替换新数据
                while (repOrderInfoList.Count > 0)
                {
                    // Entries are taken from the front and removed after use, so repOrderInfoList
                    // is empty when the loop ends.
                    OrderResultCollectionVO rep = repOrderInfoList[0];
                    bool isReplace = false;

                    //比较
                    for (int i = 0; i < orderDataList.Count; i++)
                    {
                        //找到匹配的
                        if (rep.OrderNo == orderDataList[i].OrderNo)
                        {
                            orderDataList[i] = rep;
                            //设置已经完成替换
                            isReplace = true;
                            break;
                        }
                    }
                    //没有替换则直接添加
                    if (!isReplace)
                    {
                        orderDataList.Add(rep);
                    }
                    repOrderInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repOrderInfoList.Count > 0)
                {
                    // With an empty cache, the caller's list object itself becomes the cached list
                    // rather than a copy.
                    orderDataList = repOrderInfoList;
                }
                else
                {
                    // When both lists are empty, the cache keeps its empty list and null is
                    // returned.
                    return null;
                }
            }
            userData.HtDataInfo[Enum.EUserDataName.OrderData.ToString()] = orderDataList;
            return orderDataList;

        }
    }
}

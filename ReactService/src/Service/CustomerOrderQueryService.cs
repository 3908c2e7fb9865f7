/*
 * Queries the current user's customer orders from the server in one of two ways. The synchronous
 * path turns errors into an empty list. The asynchronous path runs on a thread-pool thread, also
 * caches the result, and hands it to a callback. Both paths go through QueryCustomerOrderInfo,
 * which builds a request from the logged-in user's ID and session plus the caller's commodity
 * filter and maps a missing or failed response to an empty list. The async path carries the
 * condition and callback in a WaitCallStateVO and, unlike the sync path, replaces the stored order
 * collection through CustomerOrderCollectionHandle before calling back.
 */
using System;
using SYSCommon;
using ReactService.VO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using SYSCommon.Library;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using System.Collections.Generic;
using ReactService.Handle;


namespace ReactService.Service
{
    /// <summary>
    /// 客户下单业务逻辑
    /// </summary>
    public class CustomerOrderQueryService
    {
        #region 客户下单查询同步调用
        /// <summary>
        /// 客户下单查询同步调用
        /// </summary>
        public List<CustomerOrderCollectionVO> QueryCustomerOrderBySync(CustomerOrderQueryConditionVO customerOrderQueryConditionVO)
        {
            // The argument check throws before the try block, so it reaches the caller instead of
            // being logged.
            if (customerOrderQueryConditionVO == null)
            {
                throw new ArgumentException("客户下单同步查询出错，参数customerOrderQueryConditionVO值为null");
            }
            try
            {
                List<CustomerOrderCollectionVO> customerOrderList = QueryCustomerOrderInfo(customerOrderQueryConditionVO);
                return customerOrderList;
            }
            catch (Exception ex)
            {
                //写错误日志
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                // Any exception, including a missing current user, is logged and turned into an
                // empty list, so callers cannot tell a failure from having no orders.
                return new List<CustomerOrderCollectionVO>();
            }
        }
        #endregion

        #region 客户下单查询异步调用
        /// <summary>
        /// 客户下单查询异步调用
        /// </summary>
        public void QueryCustomerOrderByAsync(CustomerOrderQueryConditionVO customerOrderQueryConditionVO, WaitCallback callback)
        {
            if (customerOrderQueryConditionVO == null)
            {
                throw new ArgumentException("客户下单异步查询出错，参数CustomerOrderQueryConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("客户下单异步查询出错，参数callback值为null");
            }

            // The request and callback are bundled because QueueUserWorkItem passes a single state
            // object to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = customerOrderQueryConditionVO;
            waitCallStateVO.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryCustomerOrderInfoState);

            // Returns at once; the query and the callback run later on a pool thread, so the
            // callback must not assume it runs on the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        private void QueryCustomerOrderInfoState(Object o)
        {
            // QueryCustomerOrderByAsync always queues a non-null state, so this check only matters
            // for other callers.
            if (o == null)
            {
                throw new Exception("客户下单异步查询出错,参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                CustomerOrderQueryConditionVO customerOrderQueryConditionVO = (CustomerOrderQueryConditionVO)waitCallStateVO.RequestCondition;
                List<CustomerOrderCollectionVO> customerOrderList = QueryCustomerOrderInfo(customerOrderQueryConditionVO);
                // The list is null only when the response's CustomerOrderQueryList is null; in
                // that case nothing is cached, but the callback still receives null.
                if (customerOrderList != null)
                {
                    // The orders are keyed by CommodityID; a later order for the same commodity
                    // replaces the earlier one. A null CommodityID throws here; the error is then
                    // logged, the collection is not updated, and the callback never runs.
                    Dictionary<string, CustomerOrderCollectionVO> customerOrderInfo = new Dictionary<string, CustomerOrderCollectionVO>();
                    for (int i = 0; i < customerOrderList.Count; i++)
                    {
                        CustomerOrderCollectionVO customerOrder = customerOrderList[i];
                        customerOrderInfo[customerOrder.CommodityID] = customerOrder;
                    }
                    CustomerOrderCollectionHandle.CustomerOrderCollectionAdd(customerOrderInfo);
                }

                // The callback receives the plain list, not the dictionary, and runs on the pool
                // thread; an exception it throws is caught and logged below.
                waitCallStateVO.CallBack(customerOrderList);
            }
            catch (Exception ex)
            {
                //写错误日志
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 客户下单查询主要实现

        /// <summary>
        /// 客户下单查询主要实现
        /// </summary>
        private List<CustomerOrderCollectionVO> QueryCustomerOrderInfo(CustomerOrderQueryConditionVO customerOrderReqVO)
        {
            // A logged-in user is required; its UserLogoedInfo supplies the session ID for the
            // request.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("客户下单查询出错，用户信息为空");
            }

            //组织客户下单查询请求包
            CustomerOrderQueryRequestVO customerOrderReqVo = new CustomerOrderQueryRequestVO();
            customerOrderReqVo.UserID = userInfoVO.UserID;
            customerOrderReqVo.CommodityID = customerOrderReqVO.CommodityID;
            customerOrderReqVo.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // The communication layer returns the response directly, and it is cast to the order
            // response type; a null result is handled below.
            CustomerOrderQueryResponseVO customerOrderRespVO = (CustomerOrderQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(customerOrderReqVo);

            List<CustomerOrderCollectionVO> customerOrderList = new List<CustomerOrderCollectionVO>();

            if (customerOrderRespVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("客户下单查询出错：返回包为空");
            }
            else if (customerOrderRespVO.Result.RetCode < 0)
            {
                // A negative RetCode marks failure. Its text is looked up by code through
                // SetRetMessage and written back into the response, then it is logged and the
                // empty list is returned.
                customerOrderRespVO.Result.RetMessage = ReactMemoryData.GetInstance().SetRetMessage(customerOrderRespVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("客户下单查询出错：{0}({1})", customerOrderRespVO.Result.RetMessage, customerOrderRespVO.Result.RetCode.ToString()));
            }
            else
            {
                // Any zero or positive RetCode counts as success, and the server's list is
                // returned as it is.
                customerOrderList = customerOrderRespVO.ResultList.CustomerOrderQueryList;
            }

            return customerOrderList;
        }
        #endregion
    }
}

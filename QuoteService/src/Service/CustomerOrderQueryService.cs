/*
 * Queries the current user's customer orders for one commodity from the trading server, either
 * blocking or on a thread pool thread. Both entry points lead into QueryCustomerOrderInfo. It
 * builds the request from the logged-in user's ID and session ID plus the condition's CommodityID,
 * and sends it through the shared QuoteCommunicate. A missing reply or a negative code becomes a
 * logged error and an empty list. The sync method also turns any exception into a log entry and an
 * empty list, while the async path stores the results in CustomerOrderCollectionHandle, keyed by
 * CommodityID, before passing the same list to the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using QuoteService.VO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using SYSCommon.Library;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 客户下单查询服务类
    /// </summary>
    public class CustomerOrderQueryService
    {
        #region "客户下单同步查询"
        /// <summary>
        /// 客户下单同步查询
        /// </summary>
        /// <param name="customerOrderQueryConditionVO">参数VO</param>
        public List<CustomerOrderCollectionVO> QueryCustomerOrderBySync(CustomerOrderQueryConditionVO customerOrderQueryConditionVO)
        {
            // A null condition is rejected before the try, so this ArgumentException reaches the
            // caller instead of being turned into an empty list.
            if (customerOrderQueryConditionVO == null)
            {
                throw new ArgumentException("客户下单同步查询出错，参数customerOrderQueryConditionVO值为null");
            }
            // Exceptions from the query are logged here and the method falls through to return an
            // empty list, so a failure and an empty result look alike to the caller. Such
            // exceptions include no logged-in user, a null UserLogoedInfo, a reply of another type
            // or a null ResultList.
            try
            {
                List<CustomerOrderCollectionVO> customerOrderRespVOList = QueryCustomerOrderInfo(customerOrderQueryConditionVO);
                return customerOrderRespVOList;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
            return new List<CustomerOrderCollectionVO>();
        }
        #endregion

        #region "客户下单异步查询"
        /// <summary>
        /// 客户下单异步查询
        /// </summary>
        ///<param name="customerOrderQueryConditionVO">请求报文参数VO</param>
        ///<param name="callback">查询或返回查询后的逻辑处理</param>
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
            // The condition and callback travel to the worker thread inside WaitCallStateVO.
            // QueryCustomerOrderInfoState casts RequestCondition back to
            // CustomerOrderQueryConditionVO, so what is stored here must be of that type.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = customerOrderQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            WaitCallback queueCallBack = new WaitCallback(QueryCustomerOrderInfoState);
            // Returns right away; the query, the handler update and the callback all run later on
            // a thread pool thread, not on the caller's thread.
            ThreadPool.QueueUserWorkItem( queueCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 客户下单异步查询线程处理
        /// </summary>
        /// <param name="o">参数状态集合</param>
        private void QueryCustomerOrderInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception("客户下单异步查询出错,参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                CustomerOrderQueryConditionVO customerOrderQueryConditionVO = (CustomerOrderQueryConditionVO)waitCallStateVO.RequestCondition;
                // Goes through the sync wrapper, so query failures arrive here as an empty list
                // rather than an exception, and the handler and callback still run with it.
                List<CustomerOrderCollectionVO> customerOrderRespVOList = QueryCustomerOrderBySync(customerOrderQueryConditionVO);
                // The list is null only if the reply's CustomerOrderQueryList was null; then the
                // handler is skipped and the callback receives null.
                if (customerOrderRespVOList != null)
                {
                    Dictionary<string, CustomerOrderCollectionVO> customerOrderDic = new Dictionary<string, CustomerOrderCollectionVO>();
                    for (int i = 0; i < customerOrderRespVOList.Count;i++)
                    {
                        CustomerOrderCollectionVO customerOrderVO = customerOrderRespVOList[i];
                        // A later order with the same CommodityID replaces the earlier one; a null
                        // CommodityID throws, and the catch below then logs the error and neither
                        // the handler nor the callback runs.
                        customerOrderDic[customerOrderVO.CommodityID] = customerOrderVO;
                    }
                    // The handler receives at most one order per CommodityID, whereas the callback
                    // below receives the full list, duplicates included.
                    Handle.CustomerOrderCollectionHandle.CustomerOrderCollectionAdd(customerOrderDic);
                }
                // An exception from the casts, the handler or the callback itself lands in the
                // catch below and is only logged by message; nothing leaves the worker thread.
                waitCallStateVO.CallBack(customerOrderRespVOList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region "客户下单查询处理"
        /// <summary>
        /// 客户下单查询处理
        /// </summary>
        /// <param name="customerOrderReqVO">客户下单请求报文参数</param>
        private List<CustomerOrderCollectionVO> QueryCustomerOrderInfo(CustomerOrderQueryConditionVO customerOrderReqVO)
        {
            // A missing user throws here; the sync wrapper catches it, so callers see an empty
            // list.
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                throw new Exception("客户下单查询出错，用户信息为空");
            }
            //实例化请求报文VO
            CustomerOrderQueryRequestVO customerOrderReqReqVO = new CustomerOrderQueryRequestVO();
            //已经与交易服务器建立了连接，直接设置用户名和对应得服务器中的SessionID
            customerOrderReqReqVO.UserID = curUserInfoVO.UserID;
            customerOrderReqReqVO.CommodityID = customerOrderReqVO.CommodityID;
            customerOrderReqReqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;
            //获取客户下单查询响应报文VO
            CustomerOrderQueryResponseVO customerOrderRespVO = (CustomerOrderQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(customerOrderReqReqVO);
            //判断请求操作结果
            List<CustomerOrderCollectionVO> customerOrderList = new List<CustomerOrderCollectionVO>();
            // There are three outcomes. No reply logs an error and returns the empty list created
            // above. A negative RetCode fills RetMessage through QuoteMemoryData.SetRetMessage,
            // logs it as "message(code)", for example "…<message>(-3)" for code -3, and also
            // returns the empty list. Zero or above returns the server's list as it is.
            if (customerOrderRespVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("客户下单查询出错：返回包为空");
            }
            else if (customerOrderRespVO.Result.RetCode < 0)
            {
                customerOrderRespVO.Result.RetMessage = QuoteMemoryData.GetInstance().SetRetMessage(customerOrderRespVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error("客户下单查询出错：" + customerOrderRespVO.Result.RetMessage + "(" + customerOrderRespVO.Result.RetCode.ToString() + ")");
            }
            else
            {
                //获取客户下单响应结果集
                customerOrderList = customerOrderRespVO.ResultList.CustomerOrderQueryList;
            }
            return customerOrderList;
        }
        #endregion
    }
}

/*
 * Fetches the user's delivery order list, either synchronously or by passing it to a WaitCallback
 * on a thread-pool thread. QueryDeliveryOrderInfo builds a request from the current user in
 * CommonMemoryData, sends it through the "DirectsellDelivery" communicator and returns an empty
 * list after logging on each failure it checks. The async worker calls the sync wrapper, so query
 * errors reach its callback as an empty list. Exceptions thrown by the callback itself are only
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;
using SYSCommon.VO.CommonVO;
using DirectsellService.Service;
using DirectsellService.VO.DirectsellDeliveryVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    /// <summary>
    /// 交收挂单信息查询类
    /// </summary>
    public class DeliveryOrderQueryService
    {
        /// <summary>
        /// 同步查交收挂单信息
        /// </summary>
        /// <returns>查询结果</returns>
        public List<DeliveryOrderQueryResultCollectionVO> QueryDeliveryOrderBySync()
        {
            // Any exception from the request path is caught, logged by its message and turned into
            // an empty list.
            try
            {
                return this.QueryDeliveryOrderInfo();
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return new List<DeliveryOrderQueryResultCollectionVO>();
            }
        }

        /// <summary>
        /// 异步查交收挂单息
        /// </summary>
        public void QueryDeliveryOrderByAsync(WaitCallback callback)
        {
            // Without a callback nothing is queued and no query runs.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收挂单信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO objWaitState = new WaitCallStateVO();
            objWaitState.CallBack = callback;

            // Only the callback goes into the state, because the query takes no condition.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.QueryDeliveryOrderInfoState), objWaitState);
        }

        /// <summary>
        /// 异步查交收挂单信息
        /// </summary>
        /// <param name="o">等待回调状态</param>
        private void QueryDeliveryOrderInfoState(object o)
        {
            // The async entry point always queues a non-null state, so this guard returns without
            // calling back.
            if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收挂单信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                // An exception in the query is logged and the callback gets an empty list.
                WaitCallStateVO objWaitState = (WaitCallStateVO)o;

                // Going through QueryDeliveryOrderBySync means query exceptions are already
                // converted to an empty list, so this call does not throw.
                List<DeliveryOrderQueryResultCollectionVO> ListCommodityDataResult =
                    this.QueryDeliveryOrderBySync();

                // If the callback throws, the catch below only logs it; the callback is not called
                // again.
                objWaitState.CallBack(ListCommodityDataResult);
            }
            catch (Exception ex)
            {
                // Reached only when the cast of o fails or the callback throws, so a state of the
                // wrong type gets no result at all.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询交收挂单信息
        /// </summary>
        /// <returns>交收挂单信息结果列表</returns>
        private List<DeliveryOrderQueryResultCollectionVO> QueryDeliveryOrderInfo()
        {
            // 获取用户信息
            UserInfoVO objUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // No current user means the request has no identity, so an empty list is returned and
            // nothing is sent.
            if (objUserInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收挂单信息查询出错，用户信息为空");
                return new List<DeliveryOrderQueryResultCollectionVO>();
            }

            // 设置交收挂单信息查询请求包
            DeliveryOrderQueryRequestVO objDeliveryOrderRequestVO = new DeliveryOrderQueryRequestVO();
            objDeliveryOrderRequestVO.UserID = objUserInfoVO.UserID;
            objDeliveryOrderRequestVO.SessionID = objUserInfoVO.UserLogoedInfo.SessionID;

            // 获得交收挂单信息查询返回包
            DeliveryOrderQueryResponseVO objDeliveryOrderResponseVO =
                (DeliveryOrderQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"]
                .GetRepsonseVOByRequestVO(objDeliveryOrderRequestVO);
            // Default result for the three failure branches below.
            List<DeliveryOrderQueryResultCollectionVO> ListDeliveryOrderVO = new List<DeliveryOrderQueryResultCollectionVO>();
            if (objDeliveryOrderResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收挂单信息查询出错：返回包为空");
            }
            else if (objDeliveryOrderResponseVO.Result.RetCode < 0)
            {
                // On a negative RetCode the server's Result is stored, so its message can be read
                // from DirectsellMemoryData after the empty list is returned.
                DirectsellMemoryData.GetInstance().SetRetMessage(objDeliveryOrderResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(string.Format(
                    "交收挂单信息查询出错：{0}({1})",
                    objDeliveryOrderResponseVO.Result.RetMessage,
                    objDeliveryOrderResponseVO.Result.RetCode.ToString()));
            }
            else if (objDeliveryOrderResponseVO.ResultList == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收挂单信息查询出错：返回包为空");
            }
            else
            {
                // Data is returned only for a non-null response with RetCode 0 or above and a
                // non-null ResultList.
                ListDeliveryOrderVO = objDeliveryOrderResponseVO.ResultList.ResultCollection;
            }

            return ListDeliveryOrderVO;
        }
    }
}

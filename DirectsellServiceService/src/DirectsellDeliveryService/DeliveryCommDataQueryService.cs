/*
 * Fetches delivery commodity market data for one commodity from the "DirectsellDelivery"
 * communicator, either synchronously or on a thread-pool worker that hands the list to a caller's
 * WaitCallback. Both public entry points end up in QueryDeliveryCommodityDataInfo. That method
 * reads the current user from the shared CommonMemoryData singleton to build the request, sends
 * it, and turns each failure it checks into an empty list after logging. The async path packs the
 * condition and the callback into a WaitCallStateVO so the worker can unpack them, and the
 * callback then runs on a pool thread rather than the caller's thread.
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
    /// 交收行情信息查询类
    /// </summary>
    public class DeliveryCommDataQueryService
    {
        /// <summary>
        /// 同步查交收行情信息
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">查询条件</param>
        /// <returns>查询结果</returns>
        public List<DeliveryCommDataResultCollectionVO> QueryDeliveryCommodityDataBySync(DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            // A null condition is the one input rejected by throwing. The throw happens before the
            // try, so the exception reaches the caller instead of becoming an empty list.
            if (commodityDataQueryConditionVO == null)
            {
                throw new ArgumentException("交收行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }

            try
            {
                // Exceptions from the request path, such as a failed cast of the response, are
                // caught below.
                return this.QueryDeliveryCommodityDataInfo(commodityDataQueryConditionVO);
            }
            catch (Exception ex)
            {
                // Only the message text is logged. Callers get an empty list that looks the same
                // as a query that found no rows.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return new List<DeliveryCommDataResultCollectionVO>();
            }
        }

        /// <summary>
        /// 异步查交收行情信息
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">查询条件</param>
        public void QueryDeliveryCommodityDataByAsync(DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO, WaitCallback callback)
        {
            // Unlike the sync method, bad arguments here are only logged and nothing is queued, so
            // the callback is not invoked in these cases.
            if (commodityDataQueryConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收行情信息异步查询出错，参数callback值为null");
                return;
            }

            // The state object carries both the condition and the callback because
            // QueueUserWorkItem passes a single object to the worker.
            WaitCallStateVO objWaitState = new WaitCallStateVO();
            objWaitState.RequestCondition = commodityDataQueryConditionVO;
            objWaitState.CallBack = callback;

            // Returns as soon as the item is queued; the result arrives later through the callback
            // on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.QueryDeliveryCommodityDataInfoState), objWaitState);
        }

        /// <summary>
        /// 异步查交收行情信息
        /// </summary>
        /// <param name="o">等待回调状态</param>
        private void QueryDeliveryCommodityDataInfoState(object o)
        {
            // QueryDeliveryCommodityDataByAsync always queues a non-null state, so this guard
            // returns without making any callback.
            if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收行情信息异步查询出错，参数o值为null");
                return;
            }

            // Set just before the callback runs. If the callback itself throws, the catch block
            // sees the flag and does not call it a second time with an empty list.
            bool callbackInvoked = false;
            try
            {
                // An exception here or inside the query is logged, and the callback then receives
                // an empty list so a waiting caller still gets a signal.
                WaitCallStateVO objWaitState = (WaitCallStateVO)o;
                // The cast relies on RequestCondition holding a DeliveryCommDataQueryConditionVO,
                // which the async entry point sets.
                DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO = 
                    (DeliveryCommDataQueryConditionVO)(objWaitState.RequestCondition);

                // Called directly rather than through the sync wrapper, so its exceptions reach
                // the catch here and go to the callback as an empty list.
                List<DeliveryCommDataResultCollectionVO> ListCommodityDataResult = 
                    this.QueryDeliveryCommodityDataInfo(commodityDataQueryConditionVO);

                callbackInvoked = true;
                objWaitState.CallBack(ListCommodityDataResult);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // Uses as instead of a cast because the failure may have been the cast itself. A
                // state of another type gives null here and skips the fallback callback.
                WaitCallStateVO objFailState = o as WaitCallStateVO;
                if (!callbackInvoked && objFailState != null && objFailState.CallBack != null)
                {
                    // The fallback call is wrapped so that an exception from the callback is
                    // logged instead of leaving the pool thread.
                    try
                    {
                        objFailState.CallBack(new List<DeliveryCommDataResultCollectionVO>());
                    }
                    catch (Exception cbEx)
                    {
                        DirectsellMemoryData.GetInstance().DirectsellLogger.Error(cbEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 查询交收行情信息
        /// </summary>
        /// <param name="commodityDataReqVO">交收行情信息请求包</param>
        /// <returns>交收行情信息结果列表</returns>
        private List<DeliveryCommDataResultCollectionVO> QueryDeliveryCommodityDataInfo(DeliveryCommDataQueryConditionVO commodityDataReqVO)
        {
            // 获取用户信息
            UserInfoVO objUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // With no logged-in user there is no UserID or SessionID to send, so no request is
            // made and an empty list is returned.
            if (objUserInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收行情信息查询出错，用户信息为空");
                return new List<DeliveryCommDataResultCollectionVO>();
            }

            // 设置交收行情信息查询请求包
            DeliveryCommDataQueryRequestVO objCommodityDataRequestVO = new DeliveryCommDataQueryRequestVO();
            // The request combines the session identity from CommonMemoryData with the single
            // CommodityID from the condition.
            objCommodityDataRequestVO.UserID = objUserInfoVO.UserID;
            objCommodityDataRequestVO.CommodityID = commodityDataReqVO.CommodityID;
            objCommodityDataRequestVO.SessionID = objUserInfoVO.UserLogoedInfo.SessionID;

            // 获得交收行情信息查询返回包
            DeliveryCommDataQueryResponseVO objCommodityDataResponseVO = 
                (DeliveryCommDataQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"]
                .GetRepsonseVOByRequestVO(objCommodityDataRequestVO);
            // Starts empty so that every failure branch below returns an empty list rather than
            // null.
            List<DeliveryCommDataResultCollectionVO> ListCommodityDataVO = new List<DeliveryCommDataResultCollectionVO>();
            if (objCommodityDataResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收行情信息查询出错：返回包为空");
            }
            else if (objCommodityDataResponseVO.Result.RetCode < 0)
            {
                // SetRetMessage keeps the server's Result in DirectsellMemoryData, so the code and
                // message stay available after this method returns an empty list. A RetCode of 0
                // or above counts as success.
                DirectsellMemoryData.GetInstance().SetRetMessage(objCommodityDataResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(string.Format(
                    "交收行情信息查询出错：{0}({1})",
                    objCommodityDataResponseVO.Result.RetMessage,
                    objCommodityDataResponseVO.Result.RetCode.ToString()));
            }
            else if (objCommodityDataResponseVO.ResultList == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收行情信息查询出错：返回包为空");
            }
            else
            {
                // Reached only when the response exists, RetCode is not negative and ResultList is
                // non-null.
                ListCommodityDataVO = objCommodityDataResponseVO.ResultList.ResultCollection;
            }

            return ListCommodityDataVO;
        }

    }
}

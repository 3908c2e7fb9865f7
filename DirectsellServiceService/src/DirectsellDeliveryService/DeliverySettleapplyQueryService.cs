/*
 * Fetches the current user's settle-apply records from the server over the communicator registered
 * as "DirectsellDelivery". The caller can wait for the list or receive it later through a callback
 * on a thread-pool thread. QuerySettleapplyInfo builds the request from the logged-in user's ID
 * and session, sends it, and turns each failure it detects into an empty list.
 * QuerySettleapplyBySync wraps it so that a thrown exception also becomes an empty list.
 * QuerySettleapplyByAsync packs the callback into a WaitCallStateVO and queues
 * QuerySettleapplyInfoState, which runs the sync path and hands the list to the callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    public class DeliverySettleapplyQueryService
    {
        #region 申请查看信息查询
        #region 同步查询申请查看信息
        /// <summary>
        /// 同步查询申请查看信息
        /// </summary>
        public List<DeliverySettleapplyQueryResultCollectionVO> QuerySettleapplyBySync()
        {
            // Any exception from building, sending or reading the request is logged by its message
            // and replaced with an empty list. An exception therefore never reaches the caller,
            // and an error looks the same as having no records.
            try
            {
                return QuerySettleapplyInfo();
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return new List<DeliverySettleapplyQueryResultCollectionVO>();
            }
        }
        #endregion 同步查询申请查看信息

        #region 异步查询申请查看信息
        /// <summary>
        /// 异步查询申请查看信息
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QuerySettleapplyByAsync(WaitCallback callback)
        {
            // A null callback is rejected before anything is queued, so no background work runs
            // and the log entry is the only trace.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请查看信息异步查询出错，参数callback值为null");
                return;
            }
            // Only the callback is stored and RequestCondition stays unset, because this query
            // takes no input; the user is read from shared memory when the worker runs.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            // Returns at once; both the query and the callback run later on a thread-pool thread,
            // not on the caller's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySettleapplyInfoState), waitCallState);
        }

        /// <summary>
        /// 异步查询申请查看信息
        /// </summary>
        /// <param name="o"></param>
        private void QuerySettleapplyInfoState(Object o)
        {
            // Guards the state object handed over by the thread pool; without it there is no
            // callback to report to.
            if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请查看信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                // A failed query is logged and passes an empty list to the callback. Exceptions
                // from the callback are logged only.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                List<DeliverySettleapplyQueryResultCollectionVO> deliverySettleapplyQueryResultCollectionVOList = QuerySettleapplyBySync();
                waitCallState.CallBack(deliverySettleapplyQueryResultCollectionVOList);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }
        #endregion 异步查询申请查看信息

        #region DeliverySettleapplyQueryService内部方法
        /// <summary>
        /// 申请查看信息查询
        /// </summary>
        private List<DeliverySettleapplyQueryResultCollectionVO> QuerySettleapplyInfo()
        {
            // The request is always tied to the logged-in user. With nobody logged in, no request
            // is sent and an empty list comes back.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请查看信息查询出错，用户信息为空");
                return new List<DeliverySettleapplyQueryResultCollectionVO>();
            }
            DeliverySettleapplyQueryRequestVO deliverySettleapplyQueryRequestVO = new DeliverySettleapplyQueryRequestVO();
            deliverySettleapplyQueryRequestVO.UserID = userInfoVO.UserID;
            // UserLogoedInfo is read without a check; if it is null this throws, and the sync
            // wrapper turns that into an empty list.
            deliverySettleapplyQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // The reply is cast to the concrete response type, so the "DirectsellDelivery"
            // communicator must answer this request with a DeliverySettleapplyQueryResponseVO or
            // the cast throws.
            DeliverySettleapplyQueryResponseVO deliverySettleapplyQueryResponseVO = (DeliverySettleapplyQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(deliverySettleapplyQueryRequestVO);
            // Starts empty so that each failing branch below returns an empty list rather than
            // null.
            List<DeliverySettleapplyQueryResultCollectionVO> deliverySettleapplyQueryResultCollectionVOList = new List<DeliverySettleapplyQueryResultCollectionVO>();
            // A missing ResultList is treated like a missing response. The check comes after
            // reading Result.RetCode, because an error response carries no ResultList but does
            // carry a message to show.
            if (deliverySettleapplyQueryResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请查看信息查询出错：返回包为空");
            }
            else if (deliverySettleapplyQueryResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a server error. The Result goes to the shared
                // SetRetMessage, and the log line shows the message followed by the code in
                // brackets, e.g. "...(-1)" for RetCode -1.
                DirectsellMemoryData.GetInstance().SetRetMessage(deliverySettleapplyQueryResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("申请查看信息查询出错：{0}({1})", deliverySettleapplyQueryResponseVO.Result.RetMessage, deliverySettleapplyQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (deliverySettleapplyQueryResponseVO.ResultList == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请查看信息查询出错：返回包为空");
            }
            else
            {
                // The response's own list object is handed back by reference.
                deliverySettleapplyQueryResultCollectionVOList = deliverySettleapplyQueryResponseVO.ResultList.ResultCollection;
            }
            return deliverySettleapplyQueryResultCollectionVOList;
        }
        #endregion DeliverySettleapplyQueryService内部方法
        #endregion 申请查看信息查询
    }
}

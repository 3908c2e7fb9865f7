/*
 * Fetches the current user's settlement match records from the server over the
 * "DirectsellDelivery" communicator, either blocking or through a thread-pool callback.
 * QuerySettlematchInfo sends a request carrying only the logged-in user's ID and session. It
 * returns the reply's ResultCollection, or an empty list for each failure it detects.
 * QuerySettlematchBySync adds a catch so exceptions also give an empty list.
 * QuerySettlematchByAsync stores the callback in a WaitCallStateVO and queues
 * QuerySettlematchInfoState, which runs the sync method and passes its list to the callback.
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
    public class DeliverySettlematchQueryService
    {
        #region 配对查询信息查询
        #region 同步查询配对信息
        /// <summary>
        /// 同步查询配对信息
        /// </summary>
        public List<DeliverySettlematchQueryResultCollectionVO> QuerySettlematchBySync()
        {
            // Exceptions from any step of the query are logged and turned into an empty list, so a
            // failure is indistinguishable from having no records.
            try
            {
                return QuerySettlematchInfo();
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return new List<DeliverySettlematchQueryResultCollectionVO>();
            }
        }
        #endregion 同步查询配对信息

        #region 异步查询配对信息
        /// <summary>
        /// 异步查询配对信息
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QuerySettlematchByAsync(WaitCallback callback)
        {
            // A null callback is rejected and nothing is queued; the error exists only in the log.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("配对查询信息异步查询出错，参数callback值为null");
                return;
            }
            // No RequestCondition is needed because the query has no parameters; the user comes
            // from shared memory on the worker thread.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            // Returns immediately, and the callback runs later on a thread-pool thread rather than
            // the caller's.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySettlematchInfoState), waitCallState);
        }

        /// <summary>
        /// 异步查询配对信息
        /// </summary>
        /// <param name="o"></param>
        private void QuerySettlematchInfoState(Object o)
        {
            // Without the state object there is no callback to report to, so the work ends after
            // logging.
            if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("配对查询信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                // A failed query is logged and passes an empty list to the callback. Exceptions
                // from the callback are logged only.
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                List<DeliverySettlematchQueryResultCollectionVO> deliverySettlegoodsQueryResultCollectionVOList = QuerySettlematchBySync();
                waitCallState.CallBack(deliverySettlegoodsQueryResultCollectionVOList);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }
        #endregion 异步查询配对信息

        #region SettlematchQueryService内部方法
        /// <summary>
        /// 配对查询信息查询
        /// </summary>
        private List<DeliverySettlematchQueryResultCollectionVO> QuerySettlematchInfo()
        {
            // The request is always built for the logged-in user. If none is logged in, nothing is
            // sent and an empty list comes back.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("配对查询信息查询出错，用户信息为空");
                return new List<DeliverySettlematchQueryResultCollectionVO>();
            }
            DeliverySettlematchQueryRequestVO deliverySettlematchQueryRequestVO = new DeliverySettlematchQueryRequestVO();
            deliverySettlematchQueryRequestVO.UserID = userInfoVO.UserID;
            // UserLogoedInfo is dereferenced directly; if it is null the exception is caught by
            // the sync wrapper and yields an empty list.
            deliverySettlematchQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // The "DirectsellDelivery" communicator must answer with a
            // DeliverySettlematchQueryResponseVO, otherwise the cast throws.
            DeliverySettlematchQueryResponseVO deliverySettlematchQueryResponseVO = (DeliverySettlematchQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(deliverySettlematchQueryRequestVO);
            // Initialised empty so every failing branch below returns an empty list instead of
            // null.
            List<DeliverySettlematchQueryResultCollectionVO> deliverySettlematchQueryResultCollectionVOList = new List<DeliverySettlematchQueryResultCollectionVO>();
            // A null response counts as an empty reply. A null ResultList is checked after the
            // RetCode, because an error reply carries no ResultList but does carry a message.
            if (deliverySettlematchQueryResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("配对查询信息查询出错：返回包为空");
            }
            else if (deliverySettlematchQueryResponseVO.Result.RetCode < 0)
            {
                // For a negative RetCode the Result is handed to the shared SetRetMessage, then
                // the message and code are logged, e.g. "message(-3)" for RetCode -3.
                DirectsellMemoryData.GetInstance().SetRetMessage(deliverySettlematchQueryResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("配对查询信息查询出错：{0}({1})", deliverySettlematchQueryResponseVO.Result.RetMessage, deliverySettlematchQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (deliverySettlematchQueryResponseVO.ResultList == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("配对查询信息查询出错：返回包为空");
            }
            else
            {
                // Passes back the response's own list object by reference.
                deliverySettlematchQueryResultCollectionVOList = deliverySettlematchQueryResponseVO.ResultList.ResultCollection;
            }
            return deliverySettlematchQueryResultCollectionVOList;
        }
        #endregion SettlematchQueryService内部方法
        #endregion 配对查询信息查询
    }
}

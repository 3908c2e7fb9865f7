/*
 * Queries delivery applications for the current user through the "QuoteDelivery" communicate,
 * either synchronously or on a thread-pool thread with a callback. Both forms funnel into
 * QueryDeliveryApplyInfo, which builds the request from the logged-in user's ID and session. It
 * returns the server's list, or an empty list when the response is missing or carries a negative
 * RetCode. The async path runs the sync wrapper, so its failures also turn into an empty list
 * before the callback is invoked.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using SYSCommon;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;

namespace ReactService.Service
{
    public class DeliveryApplyQueryService
    {
        /// <summary>
        /// 交收申请同步查询
        /// </summary>
        /// <returns></returns>

        public List<DeliveryApplyCollectionVO> QueryDeliveryApplyBySync()
        {
            try
            {
                return QueryDeliveryApplyInfo();
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());

                // Exceptions from the request path, such as missing user info or a response of
                // another type failing the cast, are logged and become an empty list.
                return new List<DeliveryApplyCollectionVO>();
            }
            
        }

        /// <summary>
        /// 交收申请异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryDeliveryApplyByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                // Checked on the caller's thread, before anything is queued.
                throw new System.ArgumentException("交收申请异步查询出错，参数callback值为null");
            }
            // The state carries only the callback, since this query takes no condition; the
            // callback runs on a pool thread, not the caller's.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            WaitCallback callBack = new WaitCallback(QueryDeliveryApplyInfoState);
            ThreadPool.QueueUserWorkItem(callBack, stateVO);
        }

        private void QueryDeliveryApplyInfoState(Object o)
        {
            if (o == null)
            {
                // Not reached through QueryDeliveryApplyByAsync, which always queues a state
                // object.
                throw new Exception("交收申请异步查询出错,参数为空");
            }
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                List<DeliveryApplyCollectionVO> deliveryList = QueryDeliveryApplyBySync();
                // If the query throws, the error is logged and the callback receives an empty list,
                // as the synchronous query returns.
                callState.CallBack(deliveryList);
            }
            catch (Exception ex)
            {
                // Reached when the cast fails or the callback itself throws; the exception is only
                // logged and the callback is not called again.
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        private List<DeliveryApplyCollectionVO> QueryDeliveryApplyInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("交收申请查询出错，用户信息为空");
            }
            DeliveryApplyQueryRequestVO queryDeliveryApplyVO = new DeliveryApplyQueryRequestVO();
            queryDeliveryApplyVO.UserID = userInfo.UserID;
            queryDeliveryApplyVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The direct cast throws if the communicate returns another response type; the sync
            // wrapper catches that.
            DeliveryApplyQueryResponseVO deliveryApplyInfoRepVO = (DeliveryApplyQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(queryDeliveryApplyVO);

            // Stays empty when the response is null or RetCode is negative; both cases are only
            // logged.
            List<DeliveryApplyCollectionVO> deliveryApplyList = new List<DeliveryApplyCollectionVO>();
            if (deliveryApplyInfoRepVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收申请查询出错：返回包为空");
            }
            else if (deliveryApplyInfoRepVO.Result.RetCode < 0)
            {
                // Replaces the server's message on the response with text looked up from RetCode,
                // then logs it as "message(code)".
                deliveryApplyInfoRepVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(deliveryApplyInfoRepVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("交收申请查询出错：{0}({1})", deliveryApplyInfoRepVO.Result.RetMessage, deliveryApplyInfoRepVO.Result.RetCode.ToString()));
            }
            else
            {
                // On success the server's list object itself is returned.
                deliveryApplyList = deliveryApplyInfoRepVO.ResultList.DeliveryApplyInfoList;
            }

            return deliveryApplyList;
        }
    }
}

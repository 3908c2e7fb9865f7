/*
 * Queries delivery bills for the current user, filtered by the commodity ID and delivery quantity
 * in a DeliveryBillQueryConditionVO. The sync method wraps QueryDeliveryBillInfo and turns
 * exceptions into an empty list. The async method puts the condition and the callback into a
 * WaitCallStateVO and runs the query on a thread-pool thread. Unlike the other query services, the
 * async worker calls QueryDeliveryBillInfo directly and, on failure, still invokes the callback
 * once with an empty list. The callback is not invoked again if it was the callback that threw.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactService.Service
{
    public class DeliveryBillQueryService
    {
        /// <summary>
        /// 仓单同步查询
        /// </summary>
        /// <returns></returns>
        public List<DeliveryBillCollectionVO> QueryDeliveryBillBySync(VO.DeliveryBillQueryConditionVO deliveryBillQueryConditionVO)
        {
            if (deliveryBillQueryConditionVO == null)
            {
                // This check sits outside the try, so a null condition throws to the caller
                // instead of producing an empty list.
                throw new System.ArgumentException("仓单同步查询出错，参数deliveryBillQueryConditionVO值为null");
            }

            try
            {
                return QueryDeliveryBillInfo(deliveryBillQueryConditionVO);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());

                // Every other failure reaches the caller as an empty list, after it is logged.
                return new List<DeliveryBillCollectionVO>();
            }
        }

        /// <summary>
        /// 仓单异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryDeliveryBillByAsync(VO.DeliveryBillQueryConditionVO deliveryBillQueryConditionVO, WaitCallback callback)
        {
            if (deliveryBillQueryConditionVO == null)
            {
                // Both arguments are validated on the caller's thread before the work is queued.
                throw new System.ArgumentException("仓单异步查询出错，参数deliveryBillQueryConditionVO值为null");
            }

            if (callback == null)
            {
                throw new System.ArgumentException("仓单异步查询出错，参数callback值为null");
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            // The pool thread reads the condition back from RequestCondition, because
            // QueueUserWorkItem passes a single state object.
            stateVO.RequestCondition = deliveryBillQueryConditionVO;
            stateVO.CallBack = callback;
            WaitCallback callBack = new WaitCallback(QueryDeliveryBillInfoState);
            ThreadPool.QueueUserWorkItem(callBack, stateVO);
        }

        private void QueryDeliveryBillInfoState(Object o)
        {
            if (o == null)
            {
                // Not reached through QueryDeliveryBillByAsync, which always passes a state
                // object.
                throw new Exception("仓单异步查询出错,参数为空");
            }
            WaitCallStateVO callState = null;
            // Set just before the callback runs, so an exception thrown inside the callback is
            // only logged and does not cause a second call with an empty list.
            bool callbackInvoked = false;
            try
            {
                callState = (WaitCallStateVO)o;
                // If this cast fails, callState is already set, so the catch still sends an empty
                // list; a failed cast on the previous line leaves callState null and no callback
                // runs.
                VO.DeliveryBillQueryConditionVO deliveryBillQueryCondition = (VO.DeliveryBillQueryConditionVO)callState.RequestCondition;
                List<DeliveryBillCollectionVO> deliveryBillList = QueryDeliveryBillInfo(deliveryBillQueryCondition);
                // If the query throws, the callback receives an empty list.
                callbackInvoked = true;
                callState.CallBack(deliveryBillList);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                if (callState != null && callState.CallBack != null && !callbackInvoked)
                {
                    // A nested try keeps an exception from the fallback callback from escaping the
                    // pool thread; it is logged instead.
                    try
                    {
                        callState.CallBack(new List<DeliveryBillCollectionVO>());
                    }
                    catch (Exception cbEx)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error(cbEx.Message.ToString());
                    }
                }
            }
        }

        private List<DeliveryBillCollectionVO> QueryDeliveryBillInfo(VO.DeliveryBillQueryConditionVO deliveryBillQueryConditionVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("仓单查询出错，用户信息为空");
            }

            DeliveryBillQueryRequestVO queryDeliveryBillVO = new DeliveryBillQueryRequestVO();
            queryDeliveryBillVO.UserID = userInfo.UserID;
            // The quantity and commodity from the condition are sent as given, with no range or
            // null check here.
            queryDeliveryBillVO.CommodityID = deliveryBillQueryConditionVO.CommodityID;
            queryDeliveryBillVO.DeliveryQty = deliveryBillQueryConditionVO.DeliveryQty;
            queryDeliveryBillVO.sessionID = userInfo.UserLogoedInfo.SessionID;
            DeliveryBillQueryResponseVO deliveryBillInfoRepVO = (DeliveryBillQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(queryDeliveryBillVO);

            // Returned unchanged when the response is null or RetCode is negative; both cases are
            // only logged.
            List<DeliveryBillCollectionVO> deliveryBillList = new List<DeliveryBillCollectionVO>();
            if (deliveryBillInfoRepVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("仓单查询出错：返回包为空");
            }
            else if (deliveryBillInfoRepVO.Result.RetCode < 0)
            {
                // Overwrites RetMessage on the response with text looked up from the code, then
                // logs both.
                deliveryBillInfoRepVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(deliveryBillInfoRepVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("仓单查询出错：{0}({1})", deliveryBillInfoRepVO.Result.RetMessage, deliveryBillInfoRepVO.Result.RetCode.ToString()));
            }
            else
            {
                // On success the server's list object is returned directly.
                deliveryBillList = deliveryBillInfoRepVO.ResultList.DeliveryBillInfoList;
            }

            return deliveryBillList;
        }
    }
}

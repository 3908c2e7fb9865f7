/*
 * Sends a confirm-or-reject request for a delivery settlement match to the "DirectsellDelivery"
 * communicator and returns the server's response, either directly or through a thread-pool
 * callback. DeliverySettlematchOp stamps a new request with the current user's ID and session and
 * copies in the pair ID, operation and buy/sell side from the caller's condition.
 * DeliverySettlematchOpBySync turns exceptions into null. DeliverySettlematchOpByAsync stores the
 * callback and condition in a WaitCallStateVO and queues DeliverySettlematchOpState, which runs
 * the sync path and passes its result, possibly null, to the callback.
 */
using System;
using System.Threading;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    /// <summary>
    /// 交收确认或拒绝服务
    /// </summary>
    public class DeliverySettlematchOpService
    {
        #region 确认或拒绝操作
        #region 同步确认或拒绝操作
        /// <summary>
        /// 同步交收状态确认和拒绝请求
        /// </summary>
        /// <param name="DeliverySettlematchOpConditionVO">交收确认或拒绝相应的贸易账号信息</param>
        public DeliverySettlematchOpResponseVO DeliverySettlematchOpBySync(DirectsellService.VO.DirectsellDeliveryVO.DeliverySettlematchOpConditionVO DeliverySettlematchOpConditionVO)
        {
            // Exceptions are logged and become null, including the one thrown when a null
            // condition is dereferenced below. Null therefore covers a thrown exception, no
            // logged-in user and no reply alike.
            try
            {
                return DeliverySettlematchOp(DeliverySettlematchOpConditionVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }
        #endregion 同步确认或拒绝操作

        #region 异步确认或拒绝操作
        /// <summary>
        /// 异步交收状态确认和拒绝请求
        /// </summary>
        /// <param name="DeliverySettlematchOpConditionVO">交收确认或拒绝相应的贸易账号信息</param>
        /// <param name="callback">回调函数</param>
        public void DeliverySettlematchOpByAsync(DirectsellService.VO.DirectsellDeliveryVO.DeliverySettlematchOpConditionVO DeliverySettlematchOpConditionVO, WaitCallback callback)
        {
            // Only the callback is checked here. A null condition is still queued; it fails on the
            // worker thread and the callback receives null.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步确认或拒绝操作出错，参数callback值为空");
                return;
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            // The condition travels to the worker as a plain object inside the state and is cast
            // back there, so its type must match that cast.
            waitCallState.RequestCondition = DeliverySettlematchOpConditionVO;
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliverySettlematchOpState), waitCallState);
        }

        /// <summary>
        /// 异步交收状态确认和拒绝请求
        /// </summary>
        /// <param name="o"></param>
        private void DeliverySettlematchOpState(Object o)
        {
            // DeliverySettlematchOpBySync catches its own exceptions, so this catch mainly sees a
            // failed cast or an exception from the callback. A throwing callback is only logged,
            // not called again.
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                DirectsellService.VO.DirectsellDeliveryVO.DeliverySettlematchOpConditionVO DeliverySettlematchOpConditionVO = (DirectsellService.VO.DirectsellDeliveryVO.DeliverySettlematchOpConditionVO)waitCallState.RequestCondition;
                DeliverySettlematchOpResponseVO deliverySettlematchOpResponseVO = DeliverySettlematchOpBySync(DeliverySettlematchOpConditionVO);
                waitCallState.CallBack(deliverySettlematchOpResponseVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }
        #endregion 异步确认或拒绝操作

        #region DeliverySettlematchOpService内部方法
        /// <summary>
        /// 交收状态确认和拒绝请求
        /// </summary>
        /// <param name="DeliverySettlematchOpConditionVO">交收确认或拒绝相应的贸易账号信息</param>
        private DeliverySettlematchOpResponseVO DeliverySettlematchOp(DirectsellService.VO.DirectsellDeliveryVO.DeliverySettlematchOpConditionVO DeliverySettlematchOpConditionVO)
        {
            // With no logged-in user no request is sent and null is returned, which the caller
            // cannot tell apart from a missing reply.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("确认或拒绝操作查询出错，用户信息为空");
                return null;
            }

            DeliverySettlematchOpRequestVO deliverySettlematchOpRequestVO = new DeliverySettlematchOpRequestVO();
            deliverySettlematchOpRequestVO.UserID = userInfoVO.UserID;
            deliverySettlematchOpRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // The three condition fields are copied one by one into the request; nothing else from
            // the condition is sent.
            deliverySettlematchOpRequestVO.PairID = DeliverySettlematchOpConditionVO.pairID;
            deliverySettlematchOpRequestVO.Operate = DeliverySettlematchOpConditionVO.operate;
            deliverySettlematchOpRequestVO.BuyOrSell = DeliverySettlematchOpConditionVO.buyOrSell;
            // The reply must be a DeliverySettlematchOpResponseVO, or the cast throws and the sync
            // wrapper returns null.
            DeliverySettlematchOpResponseVO deliverySettlematchOpResponseVO = (DeliverySettlematchOpResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(deliverySettlematchOpRequestVO);
            if (deliverySettlematchOpResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("确认或拒绝操作出错，返回包为空");
            }
            else if (deliverySettlematchOpResponseVO.Result.RetCode < 0)
            {
                // On a negative RetCode the server's Result is passed to the shared SetRetMessage
                // before the message and code are logged.
                DirectsellMemoryData.GetInstance().SetRetMessage(deliverySettlematchOpResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("确认或拒绝操作出错：{0}({1})", deliverySettlematchOpResponseVO.Result.RetMessage, deliverySettlematchOpResponseVO.Result.RetCode.ToString()));
            }
            // Returned unchanged in every branch, so a non-null response does not mean success;
            // callers must still check Result.RetCode, which is negative on a server error.
            return deliverySettlematchOpResponseVO;
        }
        #endregion DeliverySettlematchOpService内部方法
        #endregion 确认或拒绝操作
    }
}

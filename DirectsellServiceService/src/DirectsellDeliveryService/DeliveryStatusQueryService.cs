/*
 * Asks the server for the current user's delivery status through the "DirectsellDelivery"
 * communicator. It returns the reply's Result object, or null when there is no user, no reply, no
 * Result or a negative RetCode. QueryDeliveryStatusBySync wraps the query so that exceptions also
 * yield null. QueryDeliveryStatusByAsync queues QueryDeliveryStatusState on the thread pool with
 * the callback in a WaitCallStateVO. That method calls QueryDeliveryStatus directly and invokes
 * the callback at most once, with null if the query throws.
 */
using System;
using System.Threading;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    /// <summary>
    /// 当前状态查询服务类
    /// </summary>
    public class DeliveryStatusQueryService
    {
        #region 交收状态查询
        #region 同步查询交收状态信息
        /// <summary>
        /// 查询交收状态信息
        /// </summary>
        public DeliveryStatusQueryResultVO QueryDeliveryStatusBySync()
        {
            // Exceptions are logged and turned into null, the same value returned for every
            // detected failure.
            try
            {
                return QueryDeliveryStatus();
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }
        #endregion 同步查询交收状态信息

        #region 异步查询交收状态
        /// <summary>
        /// 异步查询交收状态
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryDeliveryStatusByAsync( WaitCallback callback)
        {
            // A null callback is rejected and nothing is queued.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收状态异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
           ThreadPool.QueueUserWorkItem(new WaitCallback(QueryDeliveryStatusState), waitCallState);
        }
        /// <summary>
        /// 异步查询交收状态
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryStatusState(Object o)
        {
            WaitCallStateVO waitCallState = null;
            // Records whether the normal callback call was reached, so the catch can tell a failed
            // query from a callback that threw.
            bool callbackInvoked = false;
            try
            {
                waitCallState = (WaitCallStateVO)o;
                DeliveryStatusQueryResultVO deliveryStatusQueryResultVO=QueryDeliveryStatus();
                // Set before the call rather than after, so an exception thrown inside the
                // callback is not answered by calling it a second time with null.
                callbackInvoked = true;
                waitCallState.CallBack(deliveryStatusQueryResultVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // The fallback runs only when the failure came before the callback. If the cast of
                // o threw, waitCallState is still null and no one can be notified.
                if (!callbackInvoked && waitCallState != null && waitCallState.CallBack != null)
                {
                    try
                    {
                        // The fallback call has its own catch, so a throwing callback is logged
                        // instead of escaping the thread-pool thread, where an unhandled exception
                        // ends the process.
                        waitCallState.CallBack(null);
                    }
                    catch (Exception callbackEx)
                    {
                        DirectsellMemoryData.GetInstance().DirectsellLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }
        #endregion 异步查询交收状态

        #region DeliveryStatusQueryService内部使用方法
        /// <summary>
        /// 查询交收状态
        /// </summary>
        private DeliveryStatusQueryResultVO QueryDeliveryStatus()
        {
            // With no logged-in user, nothing is sent and null is returned.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收状态查询出错，用户信息为空");
                return null;
            }
            DeliveryStatusQueryRequestVO deliveryStatusQueryRequestVO = new DeliveryStatusQueryRequestVO();
            deliveryStatusQueryRequestVO.UserID = userInfoVO.UserID;
            deliveryStatusQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            DeliveryStatusQueryResponseVO deliveryStatusQueryResponseVO = (DeliveryStatusQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(deliveryStatusQueryRequestVO);
            DeliveryStatusQueryResultVO deliveryStatusQueryResultVO=null;
            // A missing Result is treated like a missing reply, since the Result itself is the
            // value handed back.
            if (deliveryStatusQueryResponseVO == null||deliveryStatusQueryResponseVO.Result==null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收状态查询出错：返回包为空");
            }
            else if (deliveryStatusQueryResponseVO.Result.RetCode < 0)
            {
                DirectsellMemoryData.GetInstance().SetRetMessage(deliveryStatusQueryResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("交收状态查询出错：{0}({1})", deliveryStatusQueryResponseVO.Result.RetMessage, deliveryStatusQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // Only a non-negative RetCode returns the Result. For example, RetCode 0 returns
                // the object, while RetCode -2 returns null and stores the message through
                // SetRetMessage.
                deliveryStatusQueryResultVO = deliveryStatusQueryResponseVO.Result;
            }
            return deliveryStatusQueryResultVO;
        }
        #endregion DeliveryStatusQueryService内部使用方法
        #endregion 交收状态查询
    }
}

/*
 * Cancels a delivery order identified by its order number, either synchronously or on a
 * thread-pool thread that reports through a callback. Both paths validate the condition object and
 * then call DeliveryWithDraw. That method builds a request from the current user, session and
 * OrderNo and sends it over the "TimebargainDelivery" communicator in the TimebargainMemoryData
 * instance. Unlike the status query, the whole response is returned even when RetCode is negative,
 * so callers must inspect Result.RetCode themselves. Null means there was no current user, no
 * reply at all, or an exception.
 */
using System;
using System.Threading;

using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainDeliveryResultVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

using TimebargainService.VO.TimebargainDeliveryVO;

using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;


namespace TimebargainService.Service.TimebargainDeliveryService
{
    /// <summary>
    /// 交收撤单服务
    /// </summary>
    public class DeliveryWithDrawService
    {
        /// <summary>
        /// 交收撤单同步服务
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        public DeliveryWithDrawResponseVO DeliveryWithDrawBySync(DeliveryWithDrawConditionVO orderWithDrawCondition)
        {
            #region 判断参数集合
            //判断参数的值是否为空
            if (null == orderWithDrawCondition)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步撤交收委托单出错，参数值orderWithDrawCondition为空");
                return null;
            }
            #endregion

            // Validation happens before the try, so a null condition is logged with its own
            // message instead of surfacing as an exception.
            try
            {
                // The response is passed through unchanged; a non-null value may still carry a
                // negative RetCode or lack a Result.
                DeliveryWithDrawResponseVO deliveryWithDrawResponseVO = this.DeliveryWithDraw(orderWithDrawCondition);
                return deliveryWithDrawResponseVO;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 交收撤单异步服务
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <param name="callback"></param>
        public void DeliveryWithDrawByAsync(DeliveryWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            #region 判断参数集合
            //判断参数的值是否为空
            if (null == orderWithDrawCondition)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步撤交收委托单出错，参数orderWithDrawCondition值为空");
                return;
            }
            //判断回调函数是否为空
            else if (null == callback)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步撤交收委托单出错，参数callback值为空");
                return;
            }
            #endregion

            // The two checks above guarantee that neither the callback nor the condition is null
            // when the worker later casts them back out of this state object.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // The condition travels in RequestCondition because the pool hands the worker only
            // this one state argument.
            waitCallStateVO.RequestCondition = orderWithDrawCondition;

            WaitCallback waitCallbackAdv = new WaitCallback(DeliveryWithDrawState);
            ThreadPool.QueueUserWorkItem(waitCallbackAdv, waitCallStateVO);
        }

        /// <summary>
        /// 交收撤单异步服务状态
        /// </summary>
        /// <param name="o"></param>
        private void DeliveryWithDrawState(object o)
        {
            try
            {
                // The outer catch covers the casts and the callback call, so an exception thrown
                // inside the caller's callback is logged here and goes no further.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                DeliveryWithDrawConditionVO deliveryWithDrawCondition = (DeliveryWithDrawConditionVO)waitCallStateVO.RequestCondition;

                DeliveryWithDrawResponseVO deliveryWithDrawResponseVO = null;
                // This inner try keeps send failures apart from callback failures, so each is
                // logged by its own handler.
                try
                {
                    deliveryWithDrawResponseVO = this.DeliveryWithDraw(deliveryWithDrawCondition);
                }
                catch (Exception sendEx)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(sendEx.Message.ToString());
                }
                // The callback gets the response even when it is null or carries a negative
                // RetCode. If sending throws, the callback is called with null.
                waitCallStateVO.CallBack(deliveryWithDrawResponseVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 发送撤交收委托单服务
        /// </summary>
        /// <param name="orderWithDrawCondition"></param>
        /// <returns></returns>
        private DeliveryWithDrawResponseVO DeliveryWithDraw(DeliveryWithDrawConditionVO orderWithDrawCondition)
        {
            #region 检验输入参数
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
           
            // Without a logged-in user there is no UserID or session to send, so the cancellation
            // is not attempted.
            if (null == userInfo)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("撤交收委托单查询出错，用户信息为空");
                return null;
            }
            #endregion

            #region 拼装Request对象
            DeliveryWithDrawRequestVO  reqObj = new DeliveryWithDrawRequestVO();
            reqObj.UserID = userInfo.UserID;
            reqObj.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The order number is the only field taken from the condition, and it is sent exactly
            // as the caller set it.
            reqObj.OrderNO = orderWithDrawCondition.OrderNo;
            #endregion

            //发送Request,获取Response
            DeliveryWithDrawResponseVO resObj = (DeliveryWithDrawResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(reqObj);
            #region 检查响应
            // Both branches only log and then fall through to return resObj, so a reply with no
            // Result is returned to the caller rather than replaced by null.
            if (null == resObj || null == resObj.Result)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("撤交收委托单出错，返回包为空");
            }
            else if (resObj.Result.RetCode < 0)
            {
                // SetRetMessage overwrites RetMessage on the same Result object that is returned,
                // so the caller sees the locally looked-up text, not the server's.
                TimebargainMemoryData.GetInstance().SetRetMessage(resObj.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("撤交收委托单失败:{0}", resObj.Result.RetMessage.ToString()));
            }
            #endregion

            return resObj;
        }

    }
}

/*
 * Cancels a delivery by sending a request to the "QuoteDelivery" communication channel, built from
 * the caller's delivery number and the current user's ID and session. A caller either waits on the
 * synchronous method or queues the work on the thread pool with a callback. Both routes run the
 * same private request method and turn its exceptions into a logged error plus an empty response
 * object. A null reply from the channel is not an exception, so a synchronous caller may get null,
 * an empty object, or a reply whose RetCode is negative.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using ReactService.VO;
using SYSCommon.VO.CommonVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using System.Threading;
using SYSCommon.Library;

namespace ReactService.Service
{
    /// <summary>
    /// 撤销交收服务类
    /// </summary>
    public class DeliveryWithDrawService
    {
        /// <summary>
        /// 同步撤销交收
        /// </summary>
        /// <param name="deliveryWithDrawConditionVO">撤销交收请求条件类</param>
        /// <returns>撤销交收返回信息结果类</returns>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        public DeliveryWithDrawResponseVO DeliveryWithDrawBySync(DeliveryWithDrawConditionVO deliveryWithDrawConditionVO)
        {
            if (null == deliveryWithDrawConditionVO)
            {
                throw new System.ArgumentException("同步撤销交收出错，参数deliveryWithDrawConditionVO值为空");
            }
            DeliveryWithDrawResponseVO deliveryWithDrawResVO;

            try
            {
                deliveryWithDrawResVO = this.DeliveryWithDraw(deliveryWithDrawConditionVO);
            }
            catch (System.Exception ex)
            {
                // Failures such as no logged-in user end here: the message is logged and a freshly
                // constructed, empty response is returned instead of rethrowing.
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new DeliveryWithDrawResponseVO();
            }
            
            return deliveryWithDrawResVO;
        }

        /// <summary>
        /// 异步撤销交收 
        /// </summary>
        /// <param name="deliveryWithDrawConditionVO">撤销交收请求条件类</param>
        /// <param name="callBack">异步处理委托回调函数</param>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        public void DeliveryWithDrawByAsync(DeliveryWithDrawConditionVO deliveryWithDrawConditionVO, WaitCallback callBack)
        {
            if (null == deliveryWithDrawConditionVO)
            {
                throw new System.ArgumentException("异步撤销交收出错，参数withDrawOrderConditionVO值为空");
            }
            if (null == callBack)
            {
                throw new System.ArgumentException("异步撤销交收出错，参数callBack值为空");
            }
            //设置线程池回调等待状态VO
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            // The condition travels inside the state object so the pool callback can recover it by
            // casting RequestCondition back to DeliveryWithDrawConditionVO.
            waitCallStateVO.CallBack = callBack;
            waitCallStateVO.RequestCondition = deliveryWithDrawConditionVO;

            WaitCallback waitCallBack = new WaitCallback(this.DeliveryWithDrawState);
            //加进线程池处理队列
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 线程池标准回调方法之撤销交收
        /// </summary>
        /// <param name="o">线程池等待回调状态信息VO类</param>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        private void DeliveryWithDrawState(object o)
        {
            // The async entry always queues a non-null state object, so this guard matters only if
            // the method is handed null some other way. The throw sits outside the try, so it is
            // neither logged nor reported to the callback.
            if (null == o)
            {
                throw new System.ArgumentException("异步撤销交收出错，参数为空");
            }

            WaitCallStateVO waitCallStateVO = null;
            bool callBackDone = false;
            try
            {
                waitCallStateVO = (WaitCallStateVO)o;
                DeliveryWithDrawConditionVO deliveryWithDrawConditionVO = (DeliveryWithDrawConditionVO)waitCallStateVO.RequestCondition;

                // The callback runs on a pool thread; if this call throws it receives an empty response.
                DeliveryWithDrawResponseVO deliveryWithDrawResVO = this.DeliveryWithDraw(deliveryWithDrawConditionVO);
                //UI回调
                callBackDone = true;
                // The flag is raised just before this call, so if the callback itself throws, the
                // catch below does not call it a second time with an empty response.
                waitCallStateVO.CallBack(deliveryWithDrawResVO);
            }
            catch (System.Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                // The callback gets an empty response only when the failure came before the
                // callback and the state cast succeeded. That second call has its own try, so an
                // exception from it is logged rather than escaping the pool thread.
                if (!callBackDone && null != waitCallStateVO && null != waitCallStateVO.CallBack)
                {
                    //UI回调，返回空的响应包
                    try
                    {
                        waitCallStateVO.CallBack(new DeliveryWithDrawResponseVO());
                    }
                    catch (System.Exception cbEx)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error(cbEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 发送撤销交收请求，返回交易前台返回包
        /// </summary>
        /// <param name="deliveryWithDrawConditionVO">撤销交收请求条件类</param>
        /// <returns>撤销交收响应信息类</returns>
        private DeliveryWithDrawResponseVO DeliveryWithDraw(DeliveryWithDrawConditionVO deliveryWithDrawConditionVO)
        {
            #region 判定用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                throw new System.Exception("撤销交收出错，用户信息为空");
            }
            #endregion

            #region 设置撤销交收请求包
            // The request carries only the delivery number from the condition. The user ID and
            // session ID come from the current login, not from the caller.
            DeliveryWithDrawRequestVO deliveryWithDrawRequestVO = new DeliveryWithDrawRequestVO();
            deliveryWithDrawRequestVO.UserID = userInfoVO.UserID;
            deliveryWithDrawRequestVO.DeliveryNO = deliveryWithDrawConditionVO.DeliveryNO;
            deliveryWithDrawRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            #endregion

            //调用通讯获得交易前台返回包
            DeliveryWithDrawResponseVO deliveryWithDrawResVO = (DeliveryWithDrawResponseVO)ReactMemoryData.GetInstance().ReactCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(deliveryWithDrawRequestVO);
            // Delivery requests go over the channel registered under "QuoteDelivery" in
            // ReactCommunicates, not the single ReactCommunicate used for order withdrawal and
            // fund queries. A null reply is only logged and then returned as null.
            if (null == deliveryWithDrawResVO)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销交收出错，返回包为空");
            }
            else if (deliveryWithDrawResVO.Result.RetCode < 0)
            {
                // For a negative RetCode, the server's message is replaced by the text
                // SysErrorCode gives for that code's string form; for example, a RetCode of -1 is
                // looked up as "-1". Non-negative codes pass through untouched.
                deliveryWithDrawResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(deliveryWithDrawResVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销交收出错：" + deliveryWithDrawResVO.Result.RetMessage + "(" + deliveryWithDrawResVO.Result.RetCode.ToString() + ")");
            }

            return deliveryWithDrawResVO;
        }
    }
}

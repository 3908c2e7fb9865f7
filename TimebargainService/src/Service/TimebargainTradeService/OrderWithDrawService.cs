/*
 * Cancels an order by OrderNo for the logged-in user through the "TimebargainTrader" communicator,
 * either synchronously or on a thread-pool worker. Both paths go through OrderWithDraw, which
 * builds the request from the current user's ID and session. It returns the server's response VO
 * as it came, error replies included, after logging any error. The sync entry turns a null
 * condition or any exception into null. The async entry packs condition and callback into a
 * WaitCallStateVO for OrderWithDrawState, which calls back with the response.
 */
namespace TimebargainService.Service.TimebargainTradeService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using SYSCommon;
    using TimebargainService.VO.TimebargainTradeVO;
    using UtilCommon;

    /// <summary>
    /// 委托撤单
    /// </summary>
    public class OrderWithDrawService
    {
        #region 公共方法
        /// <summary>
        /// 同步委托撤单
        /// </summary>
        /// <param name="orderWithDrawCondition">委托撤单条件</param>
        /// <returns>委托撤单应答包</returns>
        public TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.OrderWithDrawResponseVO OrderWithDrawBySync(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.OrderWithDrawResponseVO orderWithDraw;
            // A null condition returns null without a request, the same value as an exception or a
            // missing user, so null alone does not tell which happened.
            if (orderWithDrawCondition == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步撤单出错，参数值orderWithDrawCondition为空");
                return null;
            }

            try
            {
                // A non-null response may still carry a negative RetCode, because OrderWithDraw
                // returns error replies too, so callers must check Result.RetCode.
                orderWithDraw = this.OrderWithDraw(orderWithDrawCondition);
                return orderWithDraw;
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步委托撤单
        /// </summary>
        /// <param name="orderWithDrawCondition">委托撤单条件</param>
        /// <param name="callback">回调函数</param>
        public void OrderWithDrawByAsync(OrderWithDrawConditionVO orderWithDrawCondition, WaitCallback callback)
        {
            // Either missing argument stops the call before anything is queued, so no callback
            // ever runs.
            if (orderWithDrawCondition == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步撤单出错，参数orderWithDrawCondition值为空");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步撤单出错，参数callback值为空");
                return;
            }

            SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            callState.CallBack = callback;
            // The condition rides in RequestCondition because WaitCallback takes a single state
            // object.
            callState.RequestCondition = orderWithDrawCondition;
            WaitCallback waitOrderWithDrawCallback = new WaitCallback(OrderWithDrawState);
            // Returns immediately; the cancel request and the callback both run later on a
            // thread-pool thread.
            ThreadPool.QueueUserWorkItem(waitOrderWithDrawCallback, callState);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 开启新线程查询委托撤单信息
        /// </summary>
        /// <param name="o">SYSCommon.VO.CommonVO.WaitCallStateVO</param>
        private void OrderWithDrawState(object o)
        {
            // An exception here is logged and, if the callback has not run yet, it is invoked with
            // null so async callers always get a result.
            SYSCommon.VO.CommonVO.WaitCallStateVO callState = null;
            // Set just before the callback runs, so an exception thrown inside the callback does
            // not trigger a second call with null.
            bool callbackInvoked = false;
            try
            {
                // A null state casts to null and the next line throws. callState is still null
                // then, so no callback is attempted.
                callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
                OrderWithDrawConditionVO orderWithDrawCondition = (OrderWithDrawConditionVO)callState.RequestCondition;
                TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.OrderWithDrawResponseVO repOrderWithDraw = this.OrderWithDraw(orderWithDrawCondition);
                callbackInvoked = true;
                callState.CallBack(repOrderWithDraw);
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
                if (!callbackInvoked && callState != null && callState.CallBack != null)
                {
                    try
                    {
                        // The null call is guarded as well, because an exception from it would
                        // otherwise go unhandled on the thread-pool thread.
                        callState.CallBack(null);
                    }
                    catch (Exception cbEx)
                    {
                        TimebargainMemoryData.GetInstance().TimebargainLogger.Error(cbEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 委托撤单信息处理方法
        /// </summary>
        /// <param name="orderWithDrawCondition">撤单查询条件</param>
        /// <returns>委托撤单应答包</returns>
        private TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.OrderWithDrawResponseVO OrderWithDraw(OrderWithDrawConditionVO orderWithDrawCondition)
        {
            // Without a logged-in user no request is sent and null is returned.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("撤单查询出错，用户信息为空");
                return null;
            }

            TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO.OrderWithDrawRequestVO reqOrderWithDraw = new TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO.OrderWithDrawRequestVO();
            reqOrderWithDraw.UserID = userInfo.UserID;
            reqOrderWithDraw.SessionID = userInfo.UserLogoedInfo.SessionID;
            // Only the order number comes from the condition; user and session come from the
            // current login.
            reqOrderWithDraw.OrderNo = orderWithDrawCondition.OrderNo;
            //调用交易服务
            TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.OrderWithDrawResponseVO repOrderWithDraw = (TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.OrderWithDrawResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(reqOrderWithDraw);
            
            // Both branches only log: the response, whether null or carrying an error, is returned
            // unchanged.
            if (repOrderWithDraw == null || repOrderWithDraw.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("撤单出错，返回包为空");
            }
            else if (repOrderWithDraw.Result.RetCode < 0)
            {
                // A negative RetCode sends the result to SetRetMessage and logs its message, as in
                // "撤单失败:message". A RetCode of zero or more needs no action here.
                TimebargainMemoryData.GetInstance().SetRetMessage(repOrderWithDraw.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("撤单失败:{0}", repOrderWithDraw.Result.RetMessage.ToString()));
            }

            return repOrderWithDraw;
        }
        #endregion
    }
}

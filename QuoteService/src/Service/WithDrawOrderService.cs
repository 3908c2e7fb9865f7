/*
 * Withdraws a limit order, identified by the caller's OrderNO, for the logged-in user over the
 * shared QuoteCommunicate channel, either directly or through a callback on a thread-pool thread.
 * The sync path throws only for null input and turns other exceptions into a logged error and an
 * empty response. The async path differs from the sync one. WithDrawOrderState calls WithDrawOrder
 * directly, so after an exception the callback receives null rather than an empty response. It
 * also runs the callback in its own try, so a failing request still reaches the callback. A null
 * reply or negative RetCode is logged and returned, with RetMessage replaced by looked-up text.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using UtilLog;
using QuoteService.VO;

namespace QuoteService.Service
{
    /// <summary>
    /// 撤销限价单
    /// </summary>
    public class WithDrawOrderService
    {
        #region 方法列表
        /// <summary>
        ///撤销委托单（撤限价单）（同步返回）
        /// </summary>
        public WithDrawOrderResponseVO WithDrawOrderBySync(WithDrawOrderConditionVO withDrawOrderConditionVO)
        {
            // A null condition throws to the caller, since this check sits outside the try.
            if (withDrawOrderConditionVO == null)
            {
                throw new ArgumentException("同步撤销委托单（撤限价单）出错，参数withDrawOrderConditionVO值为空");
            }

            try
            {
                WithDrawOrderResponseVO withDrawOrderResVO = WithDrawOrder(withDrawOrderConditionVO);
                return withDrawOrderResVO;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // An exception yields a default-constructed response, which differs from the null
                // returned when the server sends nothing.
                return new WithDrawOrderResponseVO();
            }
        }

        /// <summary>
        /// 撤销委托单（撤限价单）（异步返回）
        /// </summary>
        public void WithDrawOrderByAsync(WithDrawOrderConditionVO withDrawOrderConditionVO, System.Threading.WaitCallback callBack)
        {
            if (withDrawOrderConditionVO == null)
            {
                throw new ArgumentException("异步撤销委托单（撤限价单）出错，参数withDrawOrderConditionVO值为空");
            }

            if (callBack == null)
            {
                throw new ArgumentException("异步撤销委托单（撤限价单）出错，参数callBack值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callBack;
            // The condition is packed with the callback, because the pool thread receives only
            // this single state object.
            waitCallState.RequestCondition = withDrawOrderConditionVO;
            System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(WithDrawOrderState);
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// 撤销委托单（撤限价单）状态方法
        /// </summary>
        private void WithDrawOrderState(object o)
        {
            if (o == null)
            {
                // WithDrawOrderByAsync always queues a non-null state, so this check does not fire
                // on that path.
                throw new ArgumentException("异步撤销委托单（撤限价单）出错，参数为空");
            }

            // Both variables are declared outside the first try so that the second block can still
            // use them after the request fails.
            WaitCallStateVO waitCallState = null;
            WithDrawOrderResponseVO withDrawOrderResVO = null;
            try
            {
                waitCallState = (WaitCallStateVO)o;
                WithDrawOrderConditionVO withDrawOrderCondition = (WithDrawOrderConditionVO)waitCallState.RequestCondition;

                // Calling WithDrawOrder directly, not the sync wrapper, lets exceptions reach the
                // catch below and leaves the response null.
                withDrawOrderResVO = WithDrawOrder(withDrawOrderCondition);
            }
            catch (Exception ex)
            {
                // The request error is logged, and execution continues so that the callback is
                // still invoked.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }

            try
            {
                // An exception thrown by the caller's callback is caught below and only logged;
                // on a failed request the callback receives a null response.
                if (waitCallState != null && waitCallState.CallBack != null)
                {
                    waitCallState.CallBack.Invoke(withDrawOrderResVO);
                }
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 撤销委托单（撤限价单）
        /// </summary>
        private WithDrawOrderResponseVO WithDrawOrder(WithDrawOrderConditionVO withDrawOrderReqVO)
        {
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                // A missing login throws here; the async path then calls back with null.
                throw new Exception("撤销委托单（撤限价单）出错，用户信息为空");
            }

            // The parameter named withDrawOrderReqVO is the caller's condition; the request
            // actually sent is withDrawOrderReqVO1, which takes only OrderNO from it.
            WithDrawOrderRequestVO withDrawOrderReqVO1 = new WithDrawOrderRequestVO();
            withDrawOrderReqVO1.UserID = userInfo.UserID;
            withDrawOrderReqVO1.OrderNO = withDrawOrderReqVO.OrderNO;
            withDrawOrderReqVO1.SessionID = userInfo.UserLogoedInfo.SessionID;

            //发送并获取响应
            WithDrawOrderResponseVO res
                = (WithDrawOrderResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(withDrawOrderReqVO1);

            // A null reply is logged and returned as null.
            if (res == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销委托单（撤限价单）出错，返回包为空");
            }
            else if (res.Result.RetCode < 0)
            {
                // The message is replaced by a lookup keyed on the code's string form; for
                // example, RetCode -3 is looked up as "-3".
                res.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(res.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("撤销委托单（撤限价单）出错：{0}({1})"
                    , res.Result.RetMessage, res.Result.RetCode.ToString()));
            }

            // The response is returned even on error, so callers must check for null and a
            // negative RetCode.
            return res;
        }
        #endregion 方法列表
    }
}

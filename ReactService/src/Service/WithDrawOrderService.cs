/*
 * Withdraws a pending limit order by its order number, building a request with the current user's
 * ID and session and sending it over the ReactCommunicate channel. Callers can block on the
 * synchronous method or queue the work with a callback, and both run the same private request
 * method. Either way, an exception from the request ends as a logged error plus an empty
 * WithDrawOrderResponseVO, while a null channel reply is passed back as null.
 */
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System.Threading;

namespace ReactService.Service
{
    public class WithDrawOrderService
    {
        /// <summary>
        /// 同步撤销委托单（撤限价单）
        /// </summary>
        public WithDrawOrderResponseVO WithDrawOrderBySync(WithDrawOrderConditionVO withDrawOrderConditionVO)
        {
            if (null == withDrawOrderConditionVO)
            {
                throw new System.ArgumentException("同步撤销委托单（撤限价单）出错，参数withDrawOrderConditionVO值为空");
            }
            WithDrawOrderResponseVO withDrawOrderResponseVO;
            try
            {
                // A missing login throws inside WithDrawOrder and is converted here into an empty
                // response rather than rethrown.
                withDrawOrderResponseVO = this.WithDrawOrder(withDrawOrderConditionVO);
            }
            catch (System.Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new WithDrawOrderResponseVO();
            }

            return withDrawOrderResponseVO;
        }

        /// <summary>
        /// 异步撤销委托单（撤限价单） 
        /// </summary>
        public void WithDrawOrderByAsync(WithDrawOrderConditionVO withDrawOrderConditionVO, WaitCallback callBack)
        {
            if (null == withDrawOrderConditionVO)
            {
                throw new System.ArgumentException("异步撤销委托单（撤限价单）出错，参数withDrawOrderConditionVO值为空");
            }
            if (null == callBack)
            {
                throw new System.ArgumentException("异步撤销委托单（撤限价单）出错，参数callBack值为空");
            }
            //设置线程池回调等待状态VO
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            // The condition is stored as RequestCondition and cast back to
            // WithDrawOrderConditionVO on the pool thread.
            waitCallStateVO.RequestCondition = withDrawOrderConditionVO;

            WaitCallback waitCallBack = new WaitCallback(this.WithDrawOrderState);
            //加进线程池处理队列
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 线程池标准回调方法之撤销委托单（撤限价单）
        /// </summary>
        private void WithDrawOrderState(object o)
        {
            // The async entry always queues a non-null state object. This throw is outside the try
            // and is not logged.
            if (null == o)
            {
                throw new System.ArgumentException("异步撤销委托单（撤限价单）出错，参数为空");
            }

            bool calledBack = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                WithDrawOrderConditionVO withDrawOrderConditionVO = (WithDrawOrderConditionVO)waitCallStateVO.RequestCondition;

                // The callback runs on a pool thread; if this call throws it receives an empty response.
                WithDrawOrderResponseVO WithDrawOrderResVO = this.WithDrawOrder(withDrawOrderConditionVO);
                //UI回调
                calledBack = true;
                // calledBack is raised just before this call, so an exception thrown by the
                // callback itself is logged without a second, empty-response call.
                waitCallStateVO.CallBack(WithDrawOrderResVO);
            }
            catch (System.Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                // The state local is scoped inside the try, so the fallback re-checks and casts o;
                // when that cast is what failed, no callback is attempted. The fallback call has
                // its own try, so a throwing callback is only logged.
                if (!calledBack && o is WaitCallStateVO)
                {
                    try
                    {
                        ((WaitCallStateVO)o).CallBack(new WithDrawOrderResponseVO());
                    }
                    catch (System.Exception cbEx)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error(cbEx.Message.ToString());
                    }
                }
            }
        }
        
        /// <summary>
        /// 发送撤销委托单（撤限价单）请求，返回交易前台返回包
        /// </summary>
        private WithDrawOrderResponseVO WithDrawOrder(WithDrawOrderConditionVO withDrawOrderReqVO)
        {
            #region 判定用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                throw new System.Exception("撤销委托单（撤限价单）出错，用户信息为空");
            }
            #endregion

            #region 设置撤销委托单请求包
            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
            withDrawOrderRequestVO.UserID = userInfoVO.UserID;
            // The order number is the only field taken from the condition; UserID and SessionID
            // come from the current login.
            withDrawOrderRequestVO.OrderNO = withDrawOrderReqVO.OrderNO;
            withDrawOrderRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            #endregion

            //调用通讯获得交易前台返回包
            WithDrawOrderResponseVO withDrawOrderResVO = (WithDrawOrderResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(withDrawOrderRequestVO);
            // A null reply is logged and returned as null. A negative RetCode has its RetMessage
            // replaced by SysErrorCode's text for that code, for example -1 looked up as "-1", and
            // the reply is still returned.
            if (null == withDrawOrderResVO)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销委托单（撤限价单）出错，返回包为空");
            }
            else if (withDrawOrderResVO.Result.RetCode < 0)
            {
                withDrawOrderResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(withDrawOrderResVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销委托单（撤限价单）出错：" + withDrawOrderResVO.Result.RetMessage + "(" + withDrawOrderResVO.Result.RetCode.ToString() + ")");
            }

            return withDrawOrderResVO;
        }
    }
}

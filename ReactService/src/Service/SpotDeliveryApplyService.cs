/*
 * Submits a spot delivery application. The caller's condition supplies the side, commodity, bill
 * ID, delist member, price, quantity and TraderDotff, and the request is completed with the
 * current user's ID and session before going over the "QuoteDelivery" channel. The synchronous
 * method returns the reply or, when the request throws, logs the error and returns an empty
 * response. The asynchronous method queues a pool item that calls the private request method
 * directly, so a failure there is logged but never reported to the callback.
 */
using System;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.Library;
using SYSCommon;

namespace ReactService.Service
{
    /// <summary>
    /// 现货即期交收申请服务类
    /// </summary>
    public class SpotDeliveryApplyService
    {
        /// <summary>
        /// 同步现货即期交收申请
        /// </summary>
        /// <param name="spotDeliveryApplyConditionVO">现货即期交收申请请求条件类</param>
        /// <returns>现货即期交收申请返回信息结果类</returns>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        public SpotDeliveryApplyResponseVO SpotDeliveryApplyBySync(SpotDeliveryApplyConditionVO spotDeliveryApplyConditionVO)
        {
            if (null == spotDeliveryApplyConditionVO)
            {
                throw new System.ArgumentException("同步现货即期交收申请出错，参数spotDeliveryApplyConditionVO值为空");
            }

            SpotDeliveryApplyResponseVO spotDeliveryApplyResVO;
            try
            {
                // A missing login throws inside SpotDeliveryApply and is turned into an empty
                // response here. A null channel reply is returned as null, so callers need to
                // handle both cases.
                spotDeliveryApplyResVO = this.SpotDeliveryApply(spotDeliveryApplyConditionVO);
            }
            catch (System.Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new SpotDeliveryApplyResponseVO();
            }
            
            return spotDeliveryApplyResVO;
        }

        /// <summary>
        /// 异步现货即期交收申请 
        /// </summary>
        /// <param name="deliveryApplyConditionVO">现货即期交收申请请求条件类</param>
        /// <param name="callBack">异步处理委托回调函数</param>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        public void SpotDeliveryApplyByAsync(SpotDeliveryApplyConditionVO deliveryApplyConditionVO, WaitCallback callBack)
        {
            if (null == deliveryApplyConditionVO)
            {
                throw new System.ArgumentException("异步现货即期交收申请出错，参数deliveryApplyConditionVO值为空");
            }
            if (null == callBack)
            {
                throw new System.ArgumentException("异步现货即期交收申请出错，参数callBack值为空");
            }
            //设置线程池回调等待状态VO
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            // Condition and callback are bundled so the pool thread can recover both from the
            // single object argument that ThreadPool passes.
            waitCallStateVO.RequestCondition = deliveryApplyConditionVO;

            WaitCallback waitCallBack = new WaitCallback(this.SpotDeliveryApplyState);
            //加进线程池处理队列
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 线程池标准回调方法之现货即期交收申请
        /// </summary>
        /// <param name="o">线程池等待回调状态信息VO类</param>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        private void SpotDeliveryApplyState(object o)
        {
            // The async entry always queues a state object, so this guard is not reached from it.
            // The throw sits outside the try and is not logged.
            if (null == o)
            {
                throw new System.ArgumentException("异步现货即期交收申请出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SpotDeliveryApplyConditionVO deliveryApplyConditionVO = (SpotDeliveryApplyConditionVO)waitCallStateVO.RequestCondition;

                // Unlike the synchronous path, an exception here skips the callback entirely and
                // goes straight to the catch, so the caller's callback receives nothing for that
                // request.
                SpotDeliveryApplyResponseVO accountQueryResVO = this.SpotDeliveryApply(deliveryApplyConditionVO);
                //UI回调
                waitCallStateVO.CallBack(accountQueryResVO);
            }
            catch (System.Exception ex)
            {
                // This catch also absorbs exceptions thrown by the callback, logging only their
                // message.
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 发送现货即期交收申请请求，返回交易前台返回包
        /// </summary>
        /// <param name="deliveryApplyConditionVO">现货即期交收申请请求条件类</param>
        /// <returns>现货即期交收申请响应信息类</returns>
        private SpotDeliveryApplyResponseVO SpotDeliveryApply(SpotDeliveryApplyConditionVO deliveryApplyConditionVO)
        {
            #region 判定用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                throw new System.Exception("现货即期交收申请出错，用户信息为空");
            }
            #endregion

            #region 设置现货即期交收申请请求包
            // Only UserID and SessionID come from the login; every trade field is copied from the
            // condition as given.
            SpotDeliveryApplyRequestVO spotDeliveryApplyRequestVO = new SpotDeliveryApplyRequestVO();
            spotDeliveryApplyRequestVO.UserID = userInfoVO.UserID;
            spotDeliveryApplyRequestVO.BuySell = deliveryApplyConditionVO.BuySell;
            spotDeliveryApplyRequestVO.CommodityID = deliveryApplyConditionVO.CommodityID;
            spotDeliveryApplyRequestVO.BillID = deliveryApplyConditionVO.BillID;
            spotDeliveryApplyRequestVO.DelistMember = deliveryApplyConditionVO.DelistMember;
            spotDeliveryApplyRequestVO.DelistPrice = deliveryApplyConditionVO.DelistPrice;
            spotDeliveryApplyRequestVO.DelistQty = deliveryApplyConditionVO.DelistQty;
            spotDeliveryApplyRequestVO.TraderDotff = deliveryApplyConditionVO.TraderDotff;
            spotDeliveryApplyRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            #endregion

            //调用通讯获得交易前台返回包
            SpotDeliveryApplyResponseVO spotDeliveryApplyResVO = (SpotDeliveryApplyResponseVO)ReactMemoryData.GetInstance().ReactCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(spotDeliveryApplyRequestVO);
            // This uses the "QuoteDelivery" entry of ReactCommunicates, as the delivery withdrawal
            // does. A null reply is logged and returned as null. A negative RetCode gets its
            // RetMessage replaced from SysErrorCode, keyed by the code as a string.
            if (null == spotDeliveryApplyResVO)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("现货即期交收申请出错，返回包为空");
            }
            else if (spotDeliveryApplyResVO.Result.RetCode < 0)
            {
                spotDeliveryApplyResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(spotDeliveryApplyResVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error("现货即期交收申请出错：" + spotDeliveryApplyResVO.Result.RetMessage + "(" + spotDeliveryApplyResVO.Result.RetCode.ToString() + ")");
            }

            return spotDeliveryApplyResVO;
        }
    }
}

/*
 * Submits a delivery application and reads the server's answer, either blocking or on a thread
 * pool thread. DeliveryApply copies HoldID, DeliveryQty and BillID from the condition, adds the
 * logged-in user's ID and session ID, and sends the request through the "QuoteDelivery"
 * communicator. Unlike the query services, it hands back the response VO itself, with RetMessage
 * filled in when RetCode is negative. DeliveryApplyBySync converts exceptions into a logged error
 * and a newly constructed response, and the async path passes whatever the sync call returns to
 * the caller's callback.
 */
using System;
using System.Threading;
using SYSCommon.VO.CommonVO;
using QuoteService.VO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon.Library;
using CommunicateInterface.Zenvovel.VO.XmlVO;
namespace QuoteService.Service
{
    /// <summary>
    /// 交收申请服务类
    /// </summary>
    public class DeliveryApplyService
    {
        #region "交收申请同步"
        /// <summary>
        /// 交收申请同步
        /// </summary>
        /// <param name="deliveryApplyConditionVO">交收申请</param>
        public DeliveryApplyResponseVO DeliveryApplyBySync(DeliveryApplyConditionVO deliveryApplyConditionVO)
        {
            // Checked before the try, so a null condition throws to the caller instead of yielding
            // a default response.
            if (deliveryApplyConditionVO == null)
            {
                throw new ArgumentException("同步交收申请出错，参数deliveryApplyConditionVO值为空");
            }
            // Three results are possible. One is the server's response, where a negative
            // Result.RetCode means failure. Another is null when the communicator returned
            // nothing, since DeliveryApply only logs that case. The last is the new
            // DeliveryApplyResponseVO below when an exception was caught.
            try
            {
                DeliveryApplyResponseVO deliveryApplyRespVO = DeliveryApply(deliveryApplyConditionVO);
                return deliveryApplyRespVO;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
            return new DeliveryApplyResponseVO();
        }
        #endregion

        #region "交收申请异步"
        /// <summary>
        /// 交收申请异步
        /// </summary>
        /// <param name="deliveryApplyConditionVO">交收申请条件参数VO</param>
        /// <param name="callBack">回调函数</param>
        public void DeliveryApplyByAsync(DeliveryApplyConditionVO deliveryApplyConditionVO, WaitCallback callBack)
        {
            if (deliveryApplyConditionVO == null)
            {
                throw new ArgumentException("异步交收申请出错，参数deliveryApplyConditionVO值为空");
            }
            if (callBack == null)
            {
                throw new ArgumentException("异步交收申请出错，参数callBack值为空");
            }
            // RequestCondition must hold a DeliveryApplyConditionVO, because DeliveryApplyState
            // casts it back to that type on the worker thread.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            waitCallStateVO.RequestCondition = deliveryApplyConditionVO;
            WaitCallback queueCallBack = new WaitCallback(DeliveryApplyState);
            // Returns at once; the application is sent and the callback invoked later on a thread
            // pool thread.
            ThreadPool.QueueUserWorkItem( queueCallBack, waitCallStateVO);
        }
        /// <summary>
        /// 交收申请线程处理
        /// </summary>
        /// <param name="o">参数状态集合</param>
        private void DeliveryApplyState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步交收申请出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                DeliveryApplyConditionVO deliveryApplyConditionVO = (DeliveryApplyConditionVO)waitCallStateVO.RequestCondition;
                // The sync wrapper has already absorbed send failures, so the callback gets a
                // server response, null or a default response. The catch below only sees failures
                // of the casts or of the callback itself.
                DeliveryApplyResponseVO deliveryApplyRespVO = DeliveryApplyBySync(deliveryApplyConditionVO);
                waitCallStateVO.CallBack(deliveryApplyRespVO);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }
        #endregion
        #region "交收申请处理"
        /// <summary>
        /// 交收申请处理
        /// </summary>
        /// <param name="deliveryApplyConditionVO">交收申请条件参数VO</param>
        /// <returns>报文VO</returns>
        private DeliveryApplyResponseVO DeliveryApply(DeliveryApplyConditionVO deliveryApplyConditionVO)
        {
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                throw new Exception("交收申请出错，用户信息为空");
            }
 
            //实例化请求报文VO
            DeliveryApplyRequestVO deliveryApplyReqVO = new DeliveryApplyRequestVO();
            //已经与交易服务器建立了连接，直接设置用户名和对应得服务器中的SessionID            
            deliveryApplyReqVO.UserID = curUserInfoVO.UserID;
            // The condition's values are copied into the request without any check here.
            deliveryApplyReqVO.HoldID = deliveryApplyConditionVO.HoldID;
            deliveryApplyReqVO.DeliveryQty = deliveryApplyConditionVO.DeliveryQty;
            deliveryApplyReqVO.BillID = deliveryApplyConditionVO.BillID;
            deliveryApplyReqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;
            //取交收通讯对象
            string serverName = "QuoteDelivery";
            //获取交易申请响应报文VO
            DeliveryApplyResponseVO buffereApplyRespVO = (DeliveryApplyResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicates[serverName].GetRepsonseVOByRequestVO(deliveryApplyReqVO);
            //判断请求操作结果
            if (buffereApplyRespVO == null)
            {
                // A null reply is only logged; the method then returns null, not an empty
                // response.
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交收申请出错，返回包为空");
            }
            else if (buffereApplyRespVO.Result.RetCode < 0)
            {
                // The negative code is translated through SysErrorCode and written into the
                // response, so the caller receives the readable message along with the code. For
                // example, RetCode -2 is logged as "…<message>(-2)".
                buffereApplyRespVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(buffereApplyRespVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交收申请出错："+buffereApplyRespVO.Result.RetMessage+"("+buffereApplyRespVO.Result.RetCode.ToString()+")");
            }
            return buffereApplyRespVO;
        }
        #endregion
    }
}

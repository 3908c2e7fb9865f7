/*
 * Submits a delivery (交收) application for a holding over the "QuoteDelivery" entry of
 * ReactMemoryData.ReactCommunicates, not the default channel the query services use.
 * DeliveryApplyBySync and the thread-pool path both run DeliveryApply, which copies HoldID,
 * DeliveryQty and BillID from the condition and adds the current user's ID and session. A
 * server-side rejection is not thrown. The response comes back with a negative Result.RetCode and
 * a looked-up RetMessage, so callers must inspect the code.
 */
using System;
using System.Threading;

using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

using ReactService;
using ReactService.VO;

namespace ReactService.Service
{
    #region 交收申请周边服务类

    public class DeliveryApplyService
    {
        #region 同步执行交收申请方法

        /// <summary>
        /// 同步执行交收申请
        /// </summary>
        /// <param name="deliveryApplyConditionVO">交收申请条件VO</param>
        public DeliveryApplyResponseVO DeliveryApplyBySync(DeliveryApplyConditionVO deliveryApplyConditionVO)
        {
            // Only a null condition is rejected here. HoldID, DeliveryQty and BillID are passed to
            // the server unchecked.
            if (deliveryApplyConditionVO == null)
            {
                throw new ArgumentException("同步交收申请出错，参数deliveryApplyConditionVO值为空");
            }

            try
            {
                DeliveryApplyResponseVO vo = this.DeliveryApply(deliveryApplyConditionVO);
                return vo;
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());

                // An exception yields a blank DeliveryApplyResponseVO, while a null reply from the
                // channel comes back as null, so sync callers should check for both.
                return new DeliveryApplyResponseVO();
            }
        }
        #endregion
        
        #region 异步执行交收申请方法
        
        /// <summary>
        /// 异步执行交收申请
        /// </summary>
        /// <param name="deliveryApplyConditionVO">交收申请条件VO</param>
        /// <param name="callBack">用户自定义公用方法标识</param>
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

            // The callback and the condition travel in one WaitCallStateVO, the only state object
            // ThreadPool hands to DeliveryApplyState.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callBack;
            state.RequestCondition = deliveryApplyConditionVO;

            WaitCallback waitCallBack = new WaitCallback(this.DeliveryApplyState);
            ThreadPool.QueueUserWorkItem(waitCallBack, state);
        }
        #endregion

        #region 异步交收申请执行方法

        private void DeliveryApplyState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步交收申请出错，参数为空");
            }

            WaitCallStateVO state = null;
            // This is set only once DeliveryApply has returned. The catch uses it to tell an apply
            // failure, which still owes the caller a callback, from a callback that threw.
            bool applied = false;
            try
            {
                state = (WaitCallStateVO)o;
                DeliveryApplyConditionVO deliveryApplyConditionVO = (DeliveryApplyConditionVO)state.RequestCondition;

                DeliveryApplyResponseVO vo = this.DeliveryApply(deliveryApplyConditionVO);
                applied = true;
                // This sits inside the try, so callback exceptions are logged and swallowed. If
                // the apply throws, the callback gets null.
                state.CallBack(vo);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());

                // state stays null when the cast of o fails, which leaves no callback to reach,
                // and the error is then only logged.
                if (!applied && state != null)
                {
                    try
                    {
                        state.CallBack(null);
                    }
                    catch (Exception ex)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                    }
                }
            }
        }


        #endregion

        #region 执行交收申请方法

        /// <summary>
        /// 执行交收申请
        /// </summary>
        /// <param name="deliveryApplyConditionVO">交收申请条件VO</param>
        private DeliveryApplyResponseVO DeliveryApply(DeliveryApplyConditionVO deliveryApplyConditionVO)
        {
            // No current user means no ID or session for the request, so this throws for the
            // wrappers to log.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("交收申请出错，用户信息为空");
            }

            DeliveryApplyRequestVO request = new DeliveryApplyRequestVO();
            request.UserID = userInfo.UserID;
            request.HoldID = deliveryApplyConditionVO.HoldID;
            request.DeliveryQty = deliveryApplyConditionVO.DeliveryQty;
            request.BillID = deliveryApplyConditionVO.BillID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The reply is cast to DeliveryApplyResponseVO. A reply of another type throws
            // InvalidCastException into the wrappers' catch blocks.
            DeliveryApplyResponseVO response = (DeliveryApplyResponseVO)ReactMemoryData.GetInstance().ReactCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收申请出错，返回包为空");

                return response;
            }

            // Negative codes are failures. RetMessage is overwritten with SysErrorCode's text for
            // the code's string form and logged, and the same response object is returned as on
            // success.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("交收申请出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));

                return response;
            }

            return response;
        }
        #endregion
    }
    #endregion
}

/*
 * Sends a delivery confirmation for the current user through the "IssueDelivery" communicator. The
 * caller can block on IssueDeliverySureBySync or get the result through a thread-pool callback via
 * IssueDeliverySureByAsync. Both paths end in IssueDeliverySureInfo. It builds the request from
 * the shared current-user record and the condition's DeliveryApplyID, sends it and logs failures.
 * A negative RetCode is stored with SetRetMessage under "IssueDelivery", and the response is still
 * handed back, so callers must inspect RetCode themselves.
 */
using System;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;


namespace IssueService.Service.IssueOperateService
{
	/// <summary>
	/// 交收确认
	/// </summary>
    public class IssueDeliverySureService
    {
        #region 同步方式交收确认
        /// <summary>
        /// 同步方式交收确认
        /// </summary>
        /// <param name="condition">交收确认条件信息</param>
        /// <returns>交收确认返回值信息</returns>
        public IssueDeliverySureResponseVO IssueDeliverySureBySync(IssueDeliverySureConditionVO condition)
        {
            // A null condition is logged and answered with null before any user lookup or network
            // call happens.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步交收确认出错，参数condition值为null");
                return null;
            }

            // Any exception raised while building or sending the request is logged and turned into
            // null, so a null result covers both a missing user and a thrown error.
            try
            {
                //交收确认
                IssueDeliverySureResponseVO issueDeliverySureResponseVO = this.IssueDeliverySureInfo(condition);

                return issueDeliverySureResponseVO;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步交收确认出错:{0}", e.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步方式交收确认
        /// <summary>
        /// 异步方式交收确认
        /// </summary>
        /// <param name="condition">交收确认条件信息</param>
        /// <param name="callback">异步回调函数</param>
        public void IssueDeliverySureByAsync(IssueDeliverySureConditionVO condition, WaitCallback callback)
        {
            // If either argument is null, nothing is queued and the callback is never invoked; the
            // log line is the only trace.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步交收确认出错，参数为null");
            }
            else
            {
                // The state object carries the condition and callback onto the pool thread;
                // IssueDeliverySureInfoState reads back exactly these two properties.
                WaitCallStateVO state = new WaitCallStateVO();
                state.RequestCondition = condition;
                state.CallBack = callback;
                WaitCallback waitCallBackCallBack = new WaitCallback(this.IssueDeliverySureInfoState);
                // This returns at once; the request and the callback both run later on a
                // thread-pool thread, not on the caller's thread.
                ThreadPool.QueueUserWorkItem(waitCallBackCallBack, state);
            }
        }

        /// <summary>
        /// 交收确认
        /// </summary>
        /// <param name="o">交收确认条件信息</param>
        private void IssueDeliverySureInfoState(object o)
        {
            // The catch keeps an exception from escaping a thread-pool thread, which would end the
            // process; when it fires, the callback is not called.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;

                // This cast holds only because IssueDeliverySureByAsync stored an
                // IssueDeliverySureConditionVO in RequestCondition.
                IssueDeliverySureConditionVO condition = (IssueDeliverySureConditionVO)state.RequestCondition;
                //交收确认
                IssueDeliverySureResponseVO issueDeliverySureResponseVO = this.IssueDeliverySureInfo(condition);

                // The callback receives the raw response, which may be null or may carry a
                // negative RetCode.
                state.CallBack(issueDeliverySureResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 交收确认
        /// <summary>
        /// 交收确认
        /// </summary>
        /// <param name="condition">交收确认条件信息</param>
        /// <returns>交收确认结果</returns>
        private IssueDeliverySureResponseVO IssueDeliverySureInfo(IssueDeliverySureConditionVO condition)
        {
            // The user comes from the process-wide CommonMemoryData; without it no request can be
            // addressed, so null is returned.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收确认出错，用户信息为空");
                return null;
            }

            //申请请求信息
            IssueDeliverySureRequestVO request = new IssueDeliverySureRequestVO();
            request.UserID = curUserInfo.UserID;
            request.DeliveryApplyID = condition.DeliveryApplyID;
            // The session id from the login record is sent as a string for this request type.
            request.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            //返回交收确认结果信息
            IssueDeliverySureResponseVO response = (IssueDeliverySureResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收确认出错，返回包为空");
            }
            else
            {
                // Only negative codes count as errors; the result is saved under the communicator
                // key so later code can read the message. Zero and positive codes pass through
                // silently.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收确认出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }

            // The response is returned in every branch, including null and error responses.
            return response;
        }
        #endregion
    }
}

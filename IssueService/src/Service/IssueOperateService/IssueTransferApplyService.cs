/*
 * Submits a transfer application for the current user through the "IssueDelivery" communicator. It
 * offers a blocking entry point and a thread-pool entry point, and both reach
 * IssueTransferApplyInfo. That method copies the commodity, receiving owner, owner type and
 * quantity from the condition into a request, adds the user and session ids, and sends it.
 * Failures are logged. A negative RetCode is stored with SetRetMessage under "IssueDelivery" while
 * the response is still returned to the caller or callback.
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
	/// 过户申请
	/// </summary>
    public class IssueTransferApplyService
    {
        #region 同步方式过户申请
        /// <summary>
        /// 同步方式过户申请
        /// </summary>
        /// <param name="condition">过户申请条件信息</param>
        /// <returns>过户申请返回值信息</returns>
        public IssueTransferApplyResponseVO IssueTransferApplyBySync(IssueTransferApplyConditionVO condition)
        {
            // A null condition is rejected with a log entry and a null result, and no request is
            // sent.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步过户申请出错，参数condition值为null");
                return null;
            }

            // Exceptions from the request path are logged by message only and become a null
            // return.
            try
            {
                //过户申请
                IssueTransferApplyResponseVO issueTransferApplyResponseVO = this.IssueTransferApplyInfo(condition);

                return issueTransferApplyResponseVO;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步过户申请出错:{0}", e.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步方式过户申请
        /// <summary>
        /// 异步方式过户申请
        /// </summary>
        /// <param name="condition">过户申请条件信息</param>
        /// <param name="callback">异步回调函数</param>
        public void IssueTransferApplyByAsync(IssueTransferApplyConditionVO condition, WaitCallback callback)
        {
            // With a null condition or callback the call is dropped after logging, so no callback
            // ever fires.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步过户申请出错，参数为null");
            }
            else
            {
                // WaitCallStateVO bundles the condition and callback because ThreadPool passes
                // only one state object to the worker.
                WaitCallStateVO state = new WaitCallStateVO();
                state.RequestCondition = condition;
                state.CallBack = callback;
                WaitCallback waitCallBackCallBack = new WaitCallback(this.IssueTransferApplyInfoState);
                // Queuing returns immediately; the callback later runs on a pool thread.
                ThreadPool.QueueUserWorkItem(waitCallBackCallBack, state);
            }
        }

        /// <summary>
        /// 过户申请
        /// </summary>
        /// <param name="o">过户申请条件信息</param>
        private void IssueTransferApplyInfoState(object o)
        {
            // Everything is caught here so that a failure on the pool thread is only logged; in
            // that case the callback is skipped.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;

                // The cast relies on IssueTransferApplyByAsync having stored an
                // IssueTransferApplyConditionVO.
                IssueTransferApplyConditionVO condition = (IssueTransferApplyConditionVO)state.RequestCondition;
                //过户申请
                IssueTransferApplyResponseVO issueTransferApplyResponseVO = this.IssueTransferApplyInfo(condition);

                // A null response, or one with a negative RetCode, is still passed to the callback
                // as is.
                state.CallBack(issueTransferApplyResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 过户申请
        /// <summary>
        /// 过户申请
        /// </summary>
        /// <param name="condition">过户申请条件信息</param>
        /// <returns>过户申请结果</returns>
        private IssueTransferApplyResponseVO IssueTransferApplyInfo(IssueTransferApplyConditionVO condition)
        {
            // The current user is read from shared memory data; if it is absent, null is returned
            // without sending anything.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户申请出错，用户信息为空");
                return null;
            }

            //申请请求信息
            IssueTransferApplyRequestVO request = new IssueTransferApplyRequestVO();
            request.UserID = curUserInfo.UserID;
            // The condition values are copied as they are, with no range or emptiness checks.
            request.CommodityID = condition.CommodityID;
            request.AcceptBelongerID = condition.AcceptBelongerID;
            request.AcceptBelongerType = condition.AcceptBelongerType;
            request.TransferQty = condition.TransferQty;
            // The session id is converted to a string for this request.
            request.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            //返回过户申请结果信息
            IssueTransferApplyResponseVO response = (IssueTransferApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户申请出错，返回包为空");
            }
            else
            {
                // A negative RetCode is recorded under "IssueDelivery" and logged, but the
                // response is not discarded.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户申请出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }

            // The caller decides success from the returned response's Result.
            return response;
        }
        #endregion
    }
}

/*
 * Sends a delivery-revoke request for the current logged-in user over the "IssueDelivery"
 * communicator and hands back the server's response. The synchronous entry point calls the shared
 * private worker directly. The asynchronous one packs the condition and callback into a
 * WaitCallStateVO and runs the same worker on a thread-pool thread. Both paths depend on
 * CommonMemoryData holding a current user with a logged-in session, and on IssueMemoryData holding
 * the logger and the keyed communicators. A negative return code is recorded through SetRetMessage
 * before the response is passed on.
 */
using System;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO.IssueOperateVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 交收撤销服务
    /// </summary>
    public class IssueDeliveryRevokeService
    {
        #region 同步交收撤销
        /// <summary>
        /// 同步交收撤销
        /// </summary>
        /// <param name="condition">交收撤销条件</param>
        /// <returns></returns>
        public IssueDeliveryRevokeResponseVO IssueDeliveryRevokeBySync(IssueDeliveryRevokeConditionVO condition)
        {
            // A null condition is logged and answered with null instead of throwing, so callers
            // see the same null as for any other failure.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步交收撤销出错，参数condition值为null");
                return null;
            }
            try
            {
                // Any exception raised while building or sending the request is logged below and
                // answered with null.
                return this.IssueDeliveryRevokeInfo(condition); ;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步交收撤销出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步交收撤销
        /// <summary>
        /// 异步交收撤销
        /// </summary>
        /// <param name="condition">交收撤销条件</param>
        /// <param name="callback"></param>
        public void IssueDeliveryRevokeByAsync(IssueDeliveryRevokeConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步交收撤销出错，参数为null");
                return;
            }

            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;
            // The callback is not invoked here; it runs later on a pool thread with the response,
            // which may be null.
            WaitCallback backQuery = new WaitCallback(this.IssueDeliveryRevokeInfoState);
            ThreadPool.QueueUserWorkItem(backQuery, state);
        }

        private void IssueDeliveryRevokeInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                IssueDeliveryRevokeConditionVO condition = (IssueDeliveryRevokeConditionVO)state.RequestCondition;

                IssueDeliveryRevokeResponseVO resVO = this.IssueDeliveryRevokeInfo(condition);
                // If the worker throws, the catch below only logs, so the callback is never called
                // for that request.
                state.CallBack.Invoke(resVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 发行交收撤销
        /// <summary>
        /// 发行交收撤销
        /// </summary>
        /// <param name="condition">交收撤销条件</param>
        /// <returns>应答包</returns>
        private IssueDeliveryRevokeResponseVO IssueDeliveryRevokeInfo(IssueDeliveryRevokeConditionVO condition)
        {
            UserInfoVO user = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收撤销出错，用户信息为空");
                return null;
            }

            IssueDeliveryRevokeRequestVO reqVO = new IssueDeliveryRevokeRequestVO();
            reqVO.UserID = user.UserID;
            reqVO.DeliveryApplyID = condition.DeliveryApplyID;
            reqVO.SessionID = user.UserLogoedInfo.SessionID.ToString();

            IssueDeliveryRevokeResponseVO resVo = (IssueDeliveryRevokeResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(reqVO);
            if (resVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收撤销出错，返回包为空");
            }
            else
            {
                // Only negative codes count as errors, and zero or positive codes pass through
                // untouched. The failed response is still returned, so callers must check
                // Result.RetCode themselves.
                if (resVo.Result.RetCode < 0)
                {
                    //保存错误信息
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", resVo.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收撤销出错：{0}({1})", resVo.Result.RetMessage, resVo.Result.RetCode.ToString()));
                }
            }
            return resVo;
        }
        #endregion
    }

}

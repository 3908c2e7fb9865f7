/*
 * Sends a proportional allotment confirmation for the logged-in user over the "IssuePurchase"
 * channel, either blocking or on a thread-pool worker. Both public entry points check their
 * arguments and then call IssueRatioassignSureInfo, which builds the request from the condition
 * plus the current user's ID and session. The async path packs the condition and callback into a
 * WaitCallStateVO so the worker can unpack them. Failures are logged through IssueMemoryData's
 * logger and reach the caller as null rather than as exceptions.
 */
using System;
using System.Threading;


using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon.VO.CommonVO;

using IssueService.VO.IssueOperateVO;

using IssueProtocol.Zenvovel;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行配售业务请求数据服务
    /// 比例配售请求服务
    /// </summary>
    public class IssueRatioassignSureService
    {
        /// <summary>
        /// Returns null when condition is null, no user is logged in, no reply arrives, or an
        /// exception is thrown. A reply with a negative RetCode is still returned, so callers must
        /// check Result themselves.
        /// </summary>
        public IssueRatioassignSureResponseVO IssueRatioassignSureBySync(IssueRatioassignSureConditionVO condition)
        {
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步比例配售出错，参数condition值为null"));
                return null;
            }
            try
            {
                IssueRatioassignSureResponseVO responseVO = this.IssueRatioassignSureInfo(condition);
                return responseVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步比例配售出错:{0}", ex.Message.ToString()));
                return null;
            }            
        }

        /// <summary>
        /// Returns at once; the callback later runs on a pool thread and gets the response, which
        /// may be null, as its object argument. Null arguments are only logged and nothing is
        /// queued.
        /// </summary>
        public void IssueRatioassignSureByAsync(IssueRatioassignSureConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("异步比例配售出错，参数为null"));
                return;
            }

            WaitCallStateVO callState = new WaitCallStateVO();
            callState.RequestCondition = condition;
            callState.CallBack = callback;

            WaitCallback call = new WaitCallback(this.IssueRatioassignSureInfoState);
            ThreadPool.QueueUserWorkItem(call, callState);
        }

        private void IssueRatioassignSureInfoState(object o)
        {
            try
            {
                // The casts rely on IssueRatioassignSureByAsync having stored the condition in
                // RequestCondition. If anything in this block throws, the error is logged and the
                // callback is not invoked.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssueRatioassignSureConditionVO condition = (IssueRatioassignSureConditionVO)stateVO.RequestCondition;

                IssueRatioassignSureResponseVO responseVO = this.IssueRatioassignSureInfo(condition);
                stateVO.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private IssueRatioassignSureResponseVO IssueRatioassignSureInfo(IssueRatioassignSureConditionVO condition)
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售出错，用户信息为空"));
                return null;
            }

            IssueRatioassignSureRequestVO requestVO = new IssueRatioassignSureRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.AssignID = condition.AssignID;
            requestVO.AssignQty = condition.AssignQty;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            // The channel reply is cast to the concrete type; a null reply stays null, and a reply
            // of another type throws an InvalidCastException, which the public wrappers catch.
            IssueRatioassignSureResponseVO responseVO = (IssueRatioassignSureResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestVO);

            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售出错，返回包为空"));
            }
            else
            {
                // A negative RetCode marks a server failure; the result goes to SetRetMessage
                // under the same channel key before logging. Zero or positive codes pass through
                // unchanged.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
            }

            return responseVO;
        }
    }
}

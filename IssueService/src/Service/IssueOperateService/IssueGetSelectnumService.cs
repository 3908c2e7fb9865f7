/*
 * Looks up the number selected for a delivery application by sending one request through the
 * shared "IssueDelivery" communicator, either synchronously or on a thread-pool thread. Both
 * public entry points reject a null argument and then call IssueGetSelectnumInfo. That method
 * takes the user ID and session ID of the current login from CommonMemoryData and adds the
 * DeliveryApplyID from the condition. The sync path logs any exception and returns null. The async
 * path packs the condition and callback into a WaitCallStateVO and passes the response, or null,
 * to the callback.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 交收所选号查询服务
    /// </summary>
    public class IssueGetSelectnumService
    {

        /// <summary>
        /// 同步查询交收所选号
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        public IssueGetSelectnumResponseVO IssueGetSelectnumBySync(IssueGetSelectnumConditionVO condition)
        {
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步获取交收所选号出错，参数condition值为null");
                return null;
            }

            // Any exception is logged and turned into null, including one raised when the login
            // info has no session or the response has no Result.
            try
            {
                return IssueGetSelectnumInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步获取交收所选号出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询交收所选号
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void IssueGetSelectnumByAsync(IssueGetSelectnumConditionVO condition, System.Threading.WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步获取交收所选号出错，参数为null");
                return;
            }
            // QueueUserWorkItem passes a single state object, so the condition and callback travel
            // together in a WaitCallStateVO.
            WaitCallStateVO callVO = new WaitCallStateVO();
            callVO.RequestCondition = condition;
            callVO.CallBack = callback;

            System.Threading.WaitCallback wc = new System.Threading.WaitCallback(IssueGetSelectnumInfoState);

            System.Threading.ThreadPool.QueueUserWorkItem(wc, callVO);

        }

        /// <summary>
        /// Runs on a thread-pool thread. When the query throws, the exception is only logged and
        /// the callback does not run. An exception from inside the callback is caught and logged as
        /// well.
        /// </summary>
        private void IssueGetSelectnumInfoState(object o)
        {
            try
            {
                WaitCallStateVO callVO = (WaitCallStateVO)o;

                IssueGetSelectnumConditionVO condition = (IssueGetSelectnumConditionVO)callVO.RequestCondition;

                IssueGetSelectnumResponseVO retVo = IssueGetSelectnumInfo(condition);

                callVO.CallBack(retVo);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns null when no user is logged in or no reply arrives. A reply with a negative
        /// RetCode is still returned, so callers must test Result.RetCode before using its data.
        /// </summary>
        private IssueGetSelectnumResponseVO IssueGetSelectnumInfo(IssueGetSelectnumConditionVO condition)
        {
            //交易商当前登陆信息
            UserInfoVO userVo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收所选号查询出错，用户信息为空");
                return null;
            }

            IssueGetSelectnumRequestVO request = new IssueGetSelectnumRequestVO();

            //交易员代码
            request.UserID = userVo.UserID;

            request.DeliveryApplyID = condition.DeliveryApplyID;

            //交易商会话ID
            request.SessionID = userVo.UserLogoedInfo.SessionID.ToString();

            IssueGetSelectnumResponseVO response = (IssueGetSelectnumResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收所选号查询出错，返回包为空");
            }
            else
            {
                // On failure the Result is saved under the "IssueDelivery" key through
                // SetRetMessage, so a shared error message is available, and then logged with its
                // code.
                if (response.Result.RetCode < 0)
                {
                    //公共错误信息赋值
                    IssueMemoryData.GetInstance().SetRetMessage( "IssueDelivery", response.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收所选号查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }
            return response;
        }
    }
}

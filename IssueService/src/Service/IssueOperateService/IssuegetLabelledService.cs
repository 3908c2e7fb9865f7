/*
 * Queries every free number between StartNO and EndNO in a warehouse for a delivery application,
 * either blocking or on a thread-pool thread that hands the response to a callback. Both paths run
 * IssuegetLabelledInfo. It merges the logged-in user's ID and session with the condition's
 * warehouse, range and delivery application ID, and sends the request via the "IssueDelivery"
 * communicator held by IssueMemoryData. A missing user, a missing reply or an exception gives
 * null. A negative RetCode is logged and recorded, but the response is still returned, so callers
 * inspect Result.RetCode.
 */
using System;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using System.Threading;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 查询区间所有可用选号类(同步异步)
    /// </summary>
    public class IssuegetLabelledService
    {
        #region 同步异步调用方法
        /// <summary>
        /// 同步调用查询所有可用选号方法
        /// </summary>
        /// <param name="condition">查询条件</param>
        public IssueGetLabelledResponseVO IssuegetLabelledBySync(IssuegetLabelledConditionVO condition)
        {
            // Null is rejected up front and returned as null, the same value every other failure
            // produces.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询区间所有可用选号出错，参数condition值为null");
                return null;
            }
            // Exceptions from the user lookup, the send or the cast of the reply are logged by
            // message only and end in a null return.
            try
            {
                return IssuegetLabelledInfo(condition);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                            string.Format("同步查询区间所有可用选号出错:{0}", exce.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步调用查询所有可用选号方法
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void IssuegetLabelledByAsync(IssuegetLabelledConditionVO condition, WaitCallback callback)
        {
            // Both values are used by the worker; if either is missing, nothing is queued and no
            // callback fires.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询区间所有可用选号出错，参数为null");
                return;
            }
            // The single state slot of QueueUserWorkItem holds both the condition and the
            // callback, which IssuegetLabelledInfoState unpacks.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = condition;
            stateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssuegetLabelledInfoState);
            // The caller continues at once; the query and the callback both run later on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 调用底层的查询所有可用选号状态方法
        /// </summary>
        /// <param name="o">参数对象</param>
        private void IssuegetLabelledInfoState(object o)
        {
            // An exception here is logged and the callback is skipped, so async callers get no
            // reply in that case; null responses are still delivered.
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssuegetLabelledConditionVO condition = (IssuegetLabelledConditionVO)stateVO.RequestCondition;
                IssueGetLabelledResponseVO responseVO = IssuegetLabelledInfo(condition);
                stateVO.CallBack(responseVO);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exce.Message.ToString());
            }

        }
        #endregion

        #region 底层实际调用方法
        /// <summary>
        /// 查询所有可用选号方法
        /// </summary>
        /// <param name="condition">查询条件</param>
        private IssueGetLabelledResponseVO IssuegetLabelledInfo(IssuegetLabelledConditionVO condition)
        {
            // Login must have stored the current user; without one, null is returned before
            // anything is sent.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("区间所有可用选号查询出错，用户信息为空");
                return null;
            }

            IssuegetLabelledRequestVO issuegetLabelledRequestVO
                = new IssuegetLabelledRequestVO();
            issuegetLabelledRequestVO.UserID = userInfoVO.UserID;
            issuegetLabelledRequestVO.WarehouseID = condition.WarehouseID;
            // StartNO and EndNO are copied as given, with no local check of their order or bounds.
            issuegetLabelledRequestVO.StartNO = condition.StartNO;
            issuegetLabelledRequestVO.EndNO = condition.EndNO;
            issuegetLabelledRequestVO.DeliveryApplyID = condition.DeliveryApplyID;
            issuegetLabelledRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
           
            //取得结果
            IssueGetLabelledResponseVO issuegetLabelledResponseVO
                = (IssueGetLabelledResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"]
                .GetRepsonseVOByRequestVO(issuegetLabelledRequestVO);

            if (issuegetLabelledResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    "区间所有可用选号查询出错，返回包为空");
                return null;
            }
            // RetCode 0 and above pass unchecked. For -1, the log ends with the RetMessage and
            // (-1), and the Result is handed to SetRetMessage under "IssueDelivery", the same key
            // as the communicator.
            if (issuegetLabelledResponseVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage(
                    "IssueDelivery", issuegetLabelledResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    string.Format("区间所有可用选号查询出错：{0}({1})",
                    issuegetLabelledResponseVO.Result.RetMessage,
                    issuegetLabelledResponseVO.Result.RetCode.ToString()));
            }                
            return issuegetLabelledResponseVO;
        }
        #endregion
    }

}

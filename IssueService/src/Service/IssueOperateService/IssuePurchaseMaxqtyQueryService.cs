/*
 * Queries the largest quantity that may be applied for under a trust plan, through the shared
 * "IssuePurchase" communicator, synchronously or on a thread-pool thread. Both public entry points
 * check for null arguments and then call QueryIssuePurchaseMaxqtyInfo. That method combines the
 * current user ID and session ID with the condition's TrustPlanID into one request. Unlike a reply
 * passed through unchanged, only a successful reply is handed back here; every failure yields
 * null. The async path hands that result to the callback supplied with the condition.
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
    /// 最大可申购量查询服务
    /// </summary>
    public class IssuePurchaseMaxqtyQueryService
    {

        /// <summary>
        /// 同步查询最大可申购量
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        public IssuePurchaseMaxqtyQueryResponseVO QueryIssuePurchaseMaxqtyBySync(IssuePurchaseMaxqtyQueryConditionVO condition)
        {
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询最大可申购量出错，参数condition值为null");
                return null;
            }

            // Exceptions are logged and reported as null, for example when the login info has no
            // session or the reply has no Result.
            try
            {
                return QueryIssuePurchaseMaxqtyInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询最大可申购量出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询最大可申购量
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void QueryIssuePurchaseMaxqtyByAsync(IssuePurchaseMaxqtyQueryConditionVO condition, System.Threading.WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询最大可申购量出错，参数为null");
                return;
            }
            // The condition and the callback are bundled into a WaitCallStateVO because the thread
            // pool delivers only one state argument to the worker.
            WaitCallStateVO callVO = new WaitCallStateVO();
            callVO.RequestCondition = condition;
            callVO.CallBack = callback;

            System.Threading.WaitCallback wc = new System.Threading.WaitCallback(QueryIssuePurchaseMaxqtyInfoState);

            System.Threading.ThreadPool.QueueUserWorkItem(wc, callVO);

        }

        /// <summary>
        /// Runs on a thread-pool thread. If the query throws, the error is logged and the callback
        /// is skipped. An exception thrown by the callback is caught and logged here too.
        /// </summary>
        private void QueryIssuePurchaseMaxqtyInfoState(object o)
        {
            try
            {
                WaitCallStateVO callVO = (WaitCallStateVO)o;

                IssuePurchaseMaxqtyQueryConditionVO condition = (IssuePurchaseMaxqtyQueryConditionVO)callVO.RequestCondition;

                IssuePurchaseMaxqtyQueryResponseVO retVo = QueryIssuePurchaseMaxqtyInfo(condition);

                callVO.CallBack(retVo);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns the response only when its RetCode is zero or more. A missing user, a missing
        /// reply or a negative code all give null, so a caller cannot tell these apart from the
        /// return value alone. It must look at the log or at the message stored by SetRetMessage.
        /// </summary>
        private IssuePurchaseMaxqtyQueryResponseVO QueryIssuePurchaseMaxqtyInfo(IssuePurchaseMaxqtyQueryConditionVO condition)
        {
            //交易商当前登陆信息
            UserInfoVO userVo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，用户信息为空");
                return null;
            }

            IssuePurchaseMaxqtyQueryRequestVO request = new IssuePurchaseMaxqtyQueryRequestVO();

            //交易员代码
            request.UserID = userVo.UserID;

            request.TrustPlanID = condition.TrustPlanID;

            //交易商会话ID
            request.SessionID = userVo.UserLogoedInfo.SessionID.ToString();

            IssuePurchaseMaxqtyQueryResponseVO response = (IssuePurchaseMaxqtyQueryResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);
            // Stays null unless the reply succeeds, which is what makes null the single failure
            // value for both entry points.
            IssuePurchaseMaxqtyQueryResponseVO retVo=null;

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("最大可申购量查询出错，返回包为空");
            }
            else
            {
                // A negative code is recorded under the "IssuePurchase" key through SetRetMessage
                // and logged, and the reply is then dropped.
                if (response.Result.RetCode < 0)
                {
                    //公共错误信息赋值
                    IssueMemoryData.GetInstance().SetRetMessage( "IssuePurchase", response.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("最大可申购量查询出错：{0}({1})",response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
                else
                {
                    retVo = response;
                }
            }
            return retVo;
        }
    }
}

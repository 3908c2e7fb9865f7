/*
 * Cancels a purchase application by sending one request through the shared "IssuePurchase"
 * communicator, either on the caller's thread or on a thread-pool thread. Both public entry points
 * check their arguments and then call IssueDeletepurchaseInfo. That method reads the current user
 * and session from CommonMemoryData, builds the request, and records and logs any negative return
 * code. The sync path logs every exception and returns null in its place. The async path wraps the
 * condition and callback in a WaitCallStateVO and hands the response to the callback.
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
    /// 撤销商品申购服务
    /// </summary>
    public class IssueDeletepurchaseService
    {

        /// <summary>
        /// 同步撤销商品申购
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        public IssueDeletepurchaseResponseVO IssueDeletepurchaseBySync(IssueDeletepurchaseConditionVO condition)
        {
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步撤销商品申购出错，参数condition值为null");
                return null;
            }

            // An exception here, for example from a missing login session or a response whose
            // Result is null, is logged and reported as null rather than thrown to the caller.
            try
            {
                return IssueDeletepurchaseInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步撤销商品申购出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步撤销商品申购
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void IssueDeletepurchaseByAsync(IssueDeletepurchaseConditionVO condition, System.Threading.WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步撤销商品申购出错，参数为null");
                return;
            }
            // The state object carries both the condition and the callback, because
            // QueueUserWorkItem passes only one object to the worker.
            WaitCallStateVO callVO = new WaitCallStateVO();
            callVO.RequestCondition = condition;
            callVO.CallBack = callback;

            System.Threading.WaitCallback wc = new System.Threading.WaitCallback(IssueDeletepurchaseInfoState);

            System.Threading.ThreadPool.QueueUserWorkItem(wc, callVO);

        }

        /// <summary>
        /// Runs on a thread-pool thread. If building or sending the request throws, the exception
        /// is logged and the callback is not invoked. An exception thrown by the callback itself is
        /// also caught and logged here.
        /// </summary>
        private void IssueDeletepurchaseInfoState(object o)
        {
            try
            {
                WaitCallStateVO callVO = (WaitCallStateVO)o;

                IssueDeletepurchaseConditionVO condition = (IssueDeletepurchaseConditionVO)callVO.RequestCondition;

                IssueDeletepurchaseResponseVO retVo = IssueDeletepurchaseInfo(condition);

                callVO.CallBack(retVo);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns null when no user is logged in or the communicator returns nothing. Otherwise it
        /// returns the server response as it is, including one with a negative RetCode, so callers
        /// must check Result.RetCode themselves.
        /// </summary>
        private IssueDeletepurchaseResponseVO IssueDeletepurchaseInfo(IssueDeletepurchaseConditionVO condition)
        {
            //交易商当前登陆信息
            UserInfoVO userVo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销商品申购出错，用户信息为空");
                return null;
            }

            IssueDeletepurchaseRequestVO request = new IssueDeletepurchaseRequestVO();

            //交易员代码
            request.UserID = userVo.UserID;

            request.PurchaseID = condition.PurchaseID;

            //交易商会话ID
            request.SessionID = userVo.UserLogoedInfo.SessionID.ToString();

            IssueDeletepurchaseResponseVO response = (IssueDeletepurchaseResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("撤销商品申购出错，返回包为空");
            }
            else
            {
                // A negative return code marks failure. The Result is stored under the
                // "IssuePurchase" key through SetRetMessage before the message and code are
                // logged.
                if (response.Result.RetCode < 0)
                {
                    //公共错误信息赋值
                    IssueMemoryData.GetInstance().SetRetMessage( "IssuePurchase", response.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("撤销商品申购出错：{0}({1})",response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }
            return response;
        }
    }
}

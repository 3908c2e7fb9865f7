/*
 * Queries the warehouse receipts available for a trust application, filtered by commodity and
 * warehouse, through the shared "IssuePurchase" communicator, synchronously or on a thread-pool
 * thread. Both public entry points check for null arguments and then call QueryIssueTrustBillInfo.
 * Before building the request, that method requires both the current login info from
 * CommonMemoryData and the user data from IssueMemoryData. The sync path turns exceptions into a
 * logged null. The async path bundles the condition and callback into a WaitCallStateVO and passes
 * the reply to the callback.
 */
using System;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 可用托管申请仓单查询服务
    /// </summary>
    public class IssueTrustBillQueryService
    {

        /// <summary>
        /// 同步查询可用托管申请仓单
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>查询结果</returns>
        public IssueTrustBillQueryResponseVO QueryIssueTrustBillBySync( IssueTrustBillQueryConditionVO condition)
        {
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error( "同步查询可用托管申请仓单出错，参数condition值为null");
                return null;
            }

            // Any exception, such as a login without session info or a reply without Result, is
            // logged and answered with null.
            try
            {
                return QueryIssueTrustBillInfo(condition);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error( string.Format("同步查询可用托管申请仓单出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询可用托管申请仓单
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="callback">回调方法</param>
        public void QueryIssueTrustBillByAsync(IssueTrustBillQueryConditionVO condition,System.Threading.WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error( "异步查询可用托管申请仓单出错，参数为null");
                return ;
            }
            // QueueUserWorkItem takes a single state object, so the condition and callback are
            // carried together.
            WaitCallStateVO callVO = new WaitCallStateVO();
            callVO.RequestCondition = condition;
            callVO.CallBack = callback;

            System.Threading.WaitCallback wc = new System.Threading.WaitCallback( QueryIssueTrustBillInfoState);

            System.Threading.ThreadPool.QueueUserWorkItem(wc, callVO);

        }

        /// <summary>
        /// Runs on a thread-pool thread. When the query throws, the exception is logged and the
        /// callback is not called. Exceptions from the callback itself are caught and logged here
        /// as well.
        /// </summary>
        private void QueryIssueTrustBillInfoState(object o)
        {
            try
            {
                WaitCallStateVO callVO = (WaitCallStateVO)o;

                IssueTrustBillQueryConditionVO condition = (IssueTrustBillQueryConditionVO)callVO.RequestCondition;

                IssueTrustBillQueryResponseVO retVo = QueryIssueTrustBillInfo(condition);

                callVO.CallBack(retVo);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error( ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns null when there is no logged-in user, no user data or no reply. Any other reply
        /// is returned as it is, even with a negative RetCode, so callers must check
        /// Result.RetCode.
        /// </summary>
        private IssueTrustBillQueryResponseVO QueryIssueTrustBillInfo(IssueTrustBillQueryConditionVO condition)
        {
            //交易商当前登陆信息
            UserInfoVO userVo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可用托管申请仓单查询出错，用户信息为空");
                return null;
            }

            // The query stops with null when IssueMemoryData holds no user data, even though the
            // request itself is built only from the login info and the condition.
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可用托管申请仓单查询出错，用户数据为空");
                return null;
            }

            IssueTrustBillQueryRequestVO request = new IssueTrustBillQueryRequestVO();

            //交易员代码
            request.UserID = userVo.UserID;

            request.CommodityID = condition.CommodityID;

            request.WarehouseID = condition.WarehouseID;

            //交易商会话ID
            request.SessionID = userVo.UserLogoedInfo.SessionID.ToString();

            IssueTrustBillQueryResponseVO response = (IssueTrustBillQueryResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可用托管申请仓单查询出错，返回包为空");
            }
            else
            {
                // A negative code is stored under the "IssuePurchase" key through SetRetMessage
                // and logged, but the reply is still returned below.
                if (response.Result.RetCode<0)
                {
                    //公共错误信息赋值
                    IssueMemoryData.GetInstance().SetRetMessage( "IssuePurchase", response.Result);

                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("可用托管申请仓单查询出错：{0}({1})",response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
            }
            return response;
        }
    }
}

/*
 * Asks the "SalePurchase" channel for the maximum quantity the current user may purchase under a
 * given SalePlanID, either synchronously or via the thread pool. Both entry points share
 * QueryResalePurchaseMaxqtyInfo, and the async one packs the condition and callback into a
 * WaitCallStateVO for the worker. The whole response VO is returned rather than a list. It is
 * returned even when the server reports an error, so callers need to check Result.RetCode
 * themselves. Null stands for a missing argument, a missing user, a missing response or an
 * exception.
 */
using System;

using System.Threading;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleService.VO.SaleOperateVO;
using SaleService.VO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace SaleService.Service.SaleOperateService
{
    public class ResalePurchaseMaxqtyQueryService
    {
        /// <summary>
        /// Any exception from the query is logged with a prefixed message and mapped to null, the
        /// same value returned for a null condition.
        /// </summary>
        public ResalePurchaseMaxqtyQueryResponseVO QueryResalePurchaseMaxqtyBySync(ResalePurchaseMaxqtyQueryConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询最大可申购量出错，参数condition值为null");
                return null;
            }
            try
            {
                ResalePurchaseMaxqtyQueryResponseVO queryResalePurchaseMaxqtyResponseVO = QueryResalePurchaseMaxqtyInfo(condition);

                return queryResalePurchaseMaxqtyResponseVO;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询最大可申购量出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        
        /// <summary>
        /// Both arguments are checked in one test, so the log does not say which one was null. In
        /// that case nothing is queued and the callback never runs.
        /// </summary>
        public void QueryResalePurchaseMaxqtyByAsync(ResalePurchaseMaxqtyQueryConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询最大可申购量出错，参数为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryResalePurchaseMaxqtyInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// There is no separate null check on the state here. Any failure in unpacking the state or
        /// in the query is caught by the handler and logged, and the callback is then skipped.
        /// </summary>
        private void QueryResalePurchaseMaxqtyInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ResalePurchaseMaxqtyQueryConditionVO condition = (ResalePurchaseMaxqtyQueryConditionVO)waitCallStateVO.RequestCondition;
                ResalePurchaseMaxqtyQueryResponseVO queryResalePurchaseMaxqtyResponseVO = QueryResalePurchaseMaxqtyInfo(condition);
                waitCallStateVO.CallBack.Invoke(queryResalePurchaseMaxqtyResponseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private ResalePurchaseMaxqtyQueryResponseVO QueryResalePurchaseMaxqtyInfo(ResalePurchaseMaxqtyQueryConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("最大可申购量查询出错，用户信息为空");
                return null;
            }

            ResalePurchaseMaxqtyQueryRequestVO request = new ResalePurchaseMaxqtyQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SalePlanID = condition.SalePlanID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();

            ResalePurchaseMaxqtyQueryResponseVO response = (ResalePurchaseMaxqtyQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(request);

            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("最大可申购量查询出错，返回包为空");
                return null;
            }
            // A negative RetCode stores the Result with SetRetMessage under "SalePurchase" and is
            // logged. The response still flows to the return below instead of being replaced with
            // null.
            if (response.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("最大可申购量查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
            }

            return response;
        }
    }
}

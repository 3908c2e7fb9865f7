/*
 * Looks up warehouses for a commodity over the "SalePurchase" channel on behalf of the current
 * user, either synchronously or through the thread pool. Both entry points share
 * QueryWarehouseInfo. The async one wraps the condition and callback in a WaitCallStateVO, which
 * the worker unpacks before passing the list to the callback. Before sending, the query requires
 * both the logged-in user from CommonMemoryData and the user data from SaleMemoryData. Null is the
 * single failure value, covering a missing argument, user or user data, a missing response, a
 * negative RetCode or an exception.
 */
using System;
using System.Collections.Generic;

using System.Threading;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleService.VO.SaleOperateVO;
using SaleService.VO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace SaleService.Service.SaleOperateService
{
    public class WarehouseQueryService
    {
        /// <summary>
        /// A null condition and any exception from the query both end as a logged error and a null
        /// return.
        /// </summary>
        public List<WarehouseQueryResultCollectionVO> QueryWarehouseBySync(WarehouseQueryConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询仓库出错，参数condition值为null");
                return null;
            }
            try
            {
                List<WarehouseQueryResultCollectionVO> result = QueryWarehouseInfo(condition);

                return result;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询仓库出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        
        /// <summary>
        /// One combined null test covers both the condition and the callback. If it fails, nothing
        /// is queued and the callback never runs.
        /// </summary>
        public void QueryWarehouseByAsync(WarehouseQueryConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询仓库出错，参数为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryWarehouseInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// Failures in unpacking the state or in the query are logged and skip the callback. An
        /// exception from the callback is also caught here.
        /// </summary>
        private void QueryWarehouseInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                WarehouseQueryConditionVO condition = (WarehouseQueryConditionVO)waitCallStateVO.RequestCondition;
                List<WarehouseQueryResultCollectionVO> result = QueryWarehouseInfo(condition);
                waitCallStateVO.CallBack.Invoke(result);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private List<WarehouseQueryResultCollectionVO> QueryWarehouseInfo(WarehouseQueryConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("仓库查询出错，用户信息为空");
                return null;
            }
            // A second precondition: SaleMemoryData must hold user data, or the query ends with
            // null before any request is sent.
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("仓库查询出错，用户数据为空");
                return null;
            }

            WarehouseQueryRequestVO request = new WarehouseQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = condition.CommodityID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
             
            WarehouseQueryResponseVO response = (WarehouseQueryResponseVO)(SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(request));

            List<WarehouseQueryResultCollectionVO> result = null;

            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("仓库查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode stores the Result with SetRetMessage under "SalePurchase" and
                // leaves the result null. Otherwise ResultCollection is returned directly.
                if (response.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", response.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("仓库查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
                else
                {
                    result = response.ResultList.ResultCollection;
                }
            }
            return result;
        }
    }
}

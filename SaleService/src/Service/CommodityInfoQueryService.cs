/*
 * Fetches commodity information for one commodity over the "SaleTrader" channel in SaleMemoryData,
 * either synchronously or through the thread pool. Both entry points run QueryCommodityInfo, which
 * fills the request with the current user's ID and session and the condition's CommodityID. The
 * async path wraps the condition and callback in a WaitCallStateVO, which the worker unpacks
 * before handing the list to the callback. Callers must handle two failure shapes. Null comes back
 * for a missing argument, a missing user or an exception, and an empty list comes back when the
 * server reply is missing or reports an error.
 */
using System;
using System.Collections.Generic;

using System.Threading;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.VO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace SaleService.Service
{
    public class CommodityInfoQueryService
    {
        /// <summary>
        /// A null condition is logged and yields null rather than an exception. Any exception from
        /// the query is also logged and turned into null.
        /// </summary>
        public List<CommodityResultCollectionVO> QueryCommodityInfoBySync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
                return null;
            }
            
            try
            {
                List<CommodityResultCollectionVO> result = QueryCommodityInfo(commodityInfoQueryConditionVO);

                return result;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return null;
            }
        }
        
        /// <summary>
        /// Returns once the work is queued. With a null argument nothing is queued and the callback
        /// never runs, so the log entry is the only trace.
        /// </summary>
        public void QueryCommodityInfoByAsync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO, WaitCallback callback)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息异步查询出错，参数commodityInfoQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = commodityInfoQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryCommodityInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// Runs on a thread-pool thread. An exception from the query means the callback is not
        /// invoked, and exceptions from the callback itself are caught and logged here too.
        /// </summary>
        private void QueryCommodityInfoState(object o)
        {
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                CommodityInfoQueryConditionVO condition = (CommodityInfoQueryConditionVO)waitCallStateVO.RequestCondition;
                List<CommodityResultCollectionVO> result = QueryCommodityInfo(condition);
                waitCallStateVO.CallBack.Invoke(result);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        
        /// <summary>
        /// Returns null when no user is logged in, but an empty list when the response or
        /// ResultList is missing or RetCode is negative, so the two cases can be told apart.
        /// </summary>
        private List<CommodityResultCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO commodityInfoReqVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息查询出错，用户信息为空");
                return null;
            }

            CommodityQueryRequestVO request = new CommodityQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = commodityInfoReqVO.CommodityID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            CommodityQueryResponseVO response = (CommodityQueryResponseVO)(SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request));
            
            List<CommodityResultCollectionVO> result = new List<CommodityResultCollectionVO>();

            if (response == null || response.ResultList == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品信息查询出错：返回包为空");
            }
            else
            {
                // On a negative RetCode the Result is passed to SetRetMessage under "SaleTrader"
                // before logging, and the empty list created above is returned.
                if (response.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", response.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("商品信息查询错误：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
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

/*
 * Fetches market data for one commodity over the "SaleTrader" channel kept in SaleMemoryData,
 * either on the caller's thread or on a thread-pool thread. Both public entry points lead into
 * QueryCommodityDataInfo, which builds the request from the current user's ID and session plus the
 * condition's CommodityID. The async path packs the condition and callback into a WaitCallStateVO.
 * The worker unpacks it, runs the same query and passes the result list to the callback. On the
 * synchronous path, failures after the argument check come back as an empty list rather than null.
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
    public class CommDataQueryService
    {
        /// <summary>
        /// A null condition throws ArgumentException before the try block, so it reaches the
        /// caller. Any exception raised by the query itself is logged by its message only and
        /// replaced with an empty list.
        /// </summary>
        public List<CommDataResultCollectionVO> QueryCommodityDataBySync(CommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            if (commodityDataQueryConditionVO == null)
            {
                throw new ArgumentException("商品行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }

            try
            {
                List<CommDataResultCollectionVO> result = QueryCommodityDataInfo(commodityDataQueryConditionVO);
                return result;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return new List<CommDataResultCollectionVO>();
            }
        }
        
        /// <summary>
        /// Returns as soon as the work is queued. Null arguments are only logged, so the callback
        /// never runs. Otherwise the callback runs on a thread-pool thread and receives the result
        /// list as its object argument.
        /// </summary>
        public void QueryCommodityDataByAsync(CommDataQueryConditionVO commodityDataQueryConditionVO, WaitCallback callback)
        {
            if (commodityDataQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = commodityDataQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryCommodityDataInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// If the cast or the query throws, the callback is skipped. An exception raised inside the
        /// callback is also caught and logged here.
        /// </summary>
        private void QueryCommodityDataInfoState(object o)
        {
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                CommDataQueryConditionVO condition = (CommDataQueryConditionVO)waitCallStateVO.RequestCondition;
                List<CommDataResultCollectionVO> result = QueryCommodityDataInfo(condition);
                waitCallStateVO.CallBack.Invoke(result);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        
        /// <summary>
        /// Yields an empty list when no user is logged in, when the response or its ResultList is
        /// missing, or when RetCode is negative. Only a non-negative RetCode hands back the
        /// server's ResultCollection.
        /// </summary>
        private List<CommDataResultCollectionVO> QueryCommodityDataInfo(CommDataQueryConditionVO commodityDataReqVO)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息查询出错，用户信息为空");
                return new List<CommDataResultCollectionVO>();
            }

            CommDataQueryRequestVO request = new CommDataQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = commodityDataReqVO.CommodityID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            CommDataQueryResponseVO response = (CommDataQueryResponseVO)(SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request));
            
            List<CommDataResultCollectionVO> result = new List<CommDataResultCollectionVO>();

            if (response == null || response.ResultList == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品行情信息查询出错：返回包为空");
            }
            else
            {
                // A negative RetCode is a server-side error. The Result is stored with
                // SetRetMessage under "SaleTrader" and logged as "message(code)", so code -1 ends
                // in "(-1)". The list stays empty.
                if (response.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", response.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("商品行情信息查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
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

/*
 * Retrieves the current user's resale trade results from the "SalePurchase" channel, with no query
 * condition beyond the logged-in user and session. The async entry point passes the callback
 * itself as the thread-pool state, without a WaitCallStateVO, and the worker casts it back and
 * invokes it with the list. Null stands for a missing user, a missing response, a negative RetCode
 * or an exception.
 */
using System;
using System.Collections.Generic;

using System.Threading;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleService.VO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace SaleService.Service.SaleOperateService
{
    public class ResaleTradeQueryService
    {
        /// <summary>
        /// Takes no arguments, so the only failures come from inside the query. An exception is
        /// logged with a prefixed message and returns null.
        /// </summary>
        public List<ResaleTradeQueryResultCollectionVO> QueryResaleTradeBySync()
        {
            try
            {
                List<ResaleTradeQueryResultCollectionVO> result = QueryResaleTradeInfo();
                
                return result;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询二次发行中签出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// The callback object is the state handed to the thread pool, so it is the only thing the
        /// worker receives.
        /// </summary>
        public void QueryResaleTradeByAsync(WaitCallback callback)
        {
            WaitCallback waitCallback = new WaitCallback(QueryResaleTradeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, callback);
        }

        /// <summary>
        /// An exception in the query skips the callback. One raised by the callback is also caught
        /// and logged here.
        /// </summary>
        private void QueryResaleTradeInfoState(object o)
        {
            try
            {
                WaitCallback waitCallback = (WaitCallback)o;
                List<ResaleTradeQueryResultCollectionVO> result = QueryResaleTradeInfo();
                waitCallback.Invoke(result);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }

        private List<ResaleTradeQueryResultCollectionVO> QueryResaleTradeInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行中签查询出错，用户信息为空");
                return null;
            }

            ResaleTradeQueryRequestVO request = new ResaleTradeQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
             
            ResaleTradeQueryResponseVO response = (ResaleTradeQueryResponseVO)(SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(request));

            List<ResaleTradeQueryResultCollectionVO> result = null;

            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行中签查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode records the Result via SetRetMessage under "SalePurchase" and
                // leaves the result null. Otherwise the server's ResultCollection is returned as
                // is.
                if(response.Result.RetCode < 0)
                {
                    SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", response.Result);
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("二次发行中签查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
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

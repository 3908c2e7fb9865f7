/*
 * Lists the logged-in user's records from the "SaleTrader" communicator, blocking or on the thread
 * pool, and returns only the result collection. Both paths reach QueryHoldtoScoreInfo, which
 * builds a request from the current user's ID and session. It unwraps ResultList.ResultCollection
 * only when RetCode is zero or more. A null list means no user, an empty reply, a negative RetCode
 * (whose result is also stored for "SaleTrader") or a caught exception.
 */
using System;
using System.Collections.Generic;

using SYSCommon;
using SYSCommon.VO.CommonVO;


using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

using System.Threading;


namespace SaleService.Service.SaleTradeService
{
    public class HoldtoScoreQueryService
    {
        public List<HoldtoScoreQueryResultCollectionVO> QueryHoldtoScoreBySync()
        {
            try
            {
                return QueryHoldtoScoreInfo();
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步存货转积分查询出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        public void QueryHoldtoScoreByAsync(WaitCallback callback)
        {
            WaitCallback callBack = new WaitCallback(this.QueryHoldtoScoreInfoState);
            // The callback is queued as the state object itself and cast back in
            // QueryHoldtoScoreInfoState; this call returns before the query runs.
            ThreadPool.QueueUserWorkItem(callBack, callback);
        }
        private void QueryHoldtoScoreInfoState(object o)
        {
            try
            {
                WaitCallback wc = (WaitCallback)o;
                List<HoldtoScoreQueryResultCollectionVO> infos = QueryHoldtoScoreInfo();
                // infos is null in every failure case that QueryHoldtoScoreInfo handles; if the
                // query throws, wc is not invoked.
                wc.Invoke(infos);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        private List<HoldtoScoreQueryResultCollectionVO> QueryHoldtoScoreInfo()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("存货转积分查询出错，用户信息为空");
                return null;
            }
            HoldtoScoreQueryRequestVO requestVO = new HoldtoScoreQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            HoldtoScoreQueryResponseVO responseVO = (HoldtoScoreQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(requestVO);
            List<HoldtoScoreQueryResultCollectionVO> list = null;
            if (responseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("存货转积分查询出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0L)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", responseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("存货转积分查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // e.g. RetCode 0 yields the collection, while RetCode -1 skips this branch and
                // list stays null.
                list = responseVO.ResultList.ResultCollection;
            }
            return list;
        }
    }
}

/*
 * Fetches presale records from the "SaleTrader" channel using a request with no fields set by this
 * class. QueryPresaleInfo turns the response into a list, and QueryPresaleInfoBySync returns that
 * list directly. QueryPresaleInfoByAsync queues QueryPresaleInfoState on the thread pool, which
 * passes the list to the callback. The async state holds only the callback, since the query takes
 * no input.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;



namespace SaleService.Service.SaleTradeService
{
    /// <summary>
    /// 预售信息查询
    /// </summary>
    public class PresaleQueryService
    {
        #region 同步查询预售信息

        /// <summary>
        /// 同步查询预售信息
        /// </summary>
        /// <returns></returns>
        public List<PresaleCollectionVO> QueryPresaleInfoBySync()
        {
            // Returns null only when an exception escapes QueryPresaleInfo; a missing or failed
            // response gives an empty list instead.
            try
            {
                List<PresaleCollectionVO> presaleResult = QueryPresaleInfo();
                return presaleResult;
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
                return null;
            }
        }

        #endregion

        #region 异步查询预售信息

        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryPresaleInfoByAsync(WaitCallback callback)
        {
            // A null callback is logged and nothing is queued.
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品预售信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            WaitCallback queryPresaleInfoState = new WaitCallback(QueryPresaleInfoState);
            ThreadPool.QueueUserWorkItem(queryPresaleInfoState, waitCallStateVO);
        }

        /// <summary>
        /// 异步查询预售信息
        /// </summary>
        /// <param name="o"></param>
        private void QueryPresaleInfoState(Object o)
        {
            if (o == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("商品预售信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO waitCallStateVO = o as WaitCallStateVO;
                List<PresaleCollectionVO> presaleResult = QueryPresaleInfo();
                waitCallStateVO.CallBack(presaleResult);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 查询预售信息
        /// </summary>
        /// <returns></returns>
        private List<PresaleCollectionVO> QueryPresaleInfo()
        {
            PresaleQueryRequestVO queryRequest = new PresaleQueryRequestVO();
            PresaleQueryResponseVO queryResponse = (PresaleQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(queryRequest);
            List<PresaleCollectionVO> presaleResult = new List<PresaleCollectionVO>();
            // ResultList is checked before RetCode, so a response without a ResultList is logged
            // as an empty packet even if it carries an error code, and SetRetMessage is not called
            // for it.
            if (queryResponse == null || queryResponse.ResultList == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("商品预售信息查询出错：返回包为空"));
            }
            else if (queryResponse.Result.RetCode < 0)
            {
                // For a negative code, SetRetMessage stores the result under "SaleTrader", and the
                // empty list created above is returned.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", queryResponse.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("商品预售信息查询错误：{0}({1})", queryResponse.Result.RetMessage, queryResponse.Result.RetCode.ToString()));
            }
            else
            {
                // The response's own collection object replaces the empty list and is returned as
                // it is.
                presaleResult = queryResponse.ResultList.ResultCollection;
            }
            return presaleResult;
        }
        #endregion
    }
}

/*
 * Queries the current user's trade summary through the "DirectsellTrader" communicator, either on
 * the calling thread or on a thread-pool thread that passes the result list to a WaitCallback.
 * QueryTradeSumSync wraps QueryTradeSumInfo and turns a thrown exception into an empty list.
 * QueryTradeSumAsync queues QueryTradeSumInfoState, which calls that sync path and then the
 * callback. TryQueryTradeSumAsync runs TryQueryTradeSumInfo instead, which retries up to four
 * times with a one-second pause while the server returns zero rows. Its worker hands null to the
 * callback if the query throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DirectsellService.VO.DirectsellTradeVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;
using SYSCommon.VO.CommonVO;
using DirectsellService.Enum;

namespace DirectsellService.Service.DirectsellTradeService
{
    /// <summary>
    /// 成交汇总查询服务
    /// </summary>
    public class TradeSumQueryService
    {
        /// <summary>
        /// 同步调用方法
        /// </summary>
        /// <returns></returns>
        public List<TradeSumResultCollectionVO> QueryTradeSumSync()
        {
            try
            {
                // The result can still be null: QueryTradeSumInfo returns null for a missing user,
                // a missing response or a negative RetCode, and that null passes through
                // unchanged.
                return QueryTradeSumInfo();
            }
            catch (Exception ex)
            {          
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return new List<TradeSumResultCollectionVO>();
            }

        }

        /// <summary>
        /// 异步调用方法
        /// </summary>
        /// <param name="callBack"></param>
        public void QueryTradeSumAsync(WaitCallback callBack)
        {
            if (callBack == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总异步查询出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            // The callback runs later on a thread-pool thread, not the caller's thread, so
            // anything it touches must be safe to use from there.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeSumInfoState), waitCallStateVO);
        }

        /// <summary>
        /// 成交汇总异步调用方法
        /// </summary>
        /// <param name="o"></param>
        private void QueryTradeSumInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // QueryTradeSumSync already catches query exceptions, so the catch below mainly
                // sees a failed cast or an exception from the callback itself. That exception is
                // only logged, and the callback is not called again.
                List<TradeSumResultCollectionVO> resultList = QueryTradeSumSync();
                waitCallStateVO.CallBack(resultList);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 成交汇总的请求方法
        /// </summary>
        /// <returns></returns>
        private List<TradeSumResultCollectionVO> QueryTradeSumInfo()
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总查询出错，用户信息为空");
                // Null here differs from an empty list, so callers of the async path must handle
                // both.
                return null;
            }
            TradeSumQueryRequestVO tradeSumQueryRequestVO = new TradeSumQueryRequestVO();
            tradeSumQueryRequestVO.UserID = userInfoVO.UserID;
            // UserLogoedInfo is read without a null check. If it is null, the exception goes up to
            // the calling wrapper.
            tradeSumQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            List<TradeSumResultCollectionVO> tradeSumResultCollectionList = new List<TradeSumResultCollectionVO>();
            //交易员进行查询
            TradeSumQueryResponseVO tradeSumQueryResponseVO =(TradeSumQueryResponseVO) DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(tradeSumQueryRequestVO);
            if (tradeSumQueryResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总查询出错，返回包为空");
                return null;
            }
            // A negative RetCode counts as failure. SetRetMessage stores the server result before
            // null is returned.
            if (tradeSumQueryResponseVO.Result.RetCode < 0)
            {
                DirectsellMemoryData.GetInstance().SetRetMessage(tradeSumQueryResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("查询成交汇总出错:{0}", tradeSumQueryResponseVO.Result.RetMessage.ToString()));
                return null;
            }
            // If ResultList is null this line throws, and QueryTradeSumSync turns that into an
            // empty list.
            tradeSumResultCollectionList = tradeSumQueryResponseVO.ResultList.ResultCollection;
            return tradeSumResultCollectionList;
        }

        /// <summary>
        /// 成交汇总异步查询（手动强平调用）
        /// </summary>
        public void TryQueryTradeSumAsync(WaitCallback callBack)
        {
            if (callBack == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总异步查询出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            ThreadPool.QueueUserWorkItem(new WaitCallback(TryQueryTradeSumInfoState), waitCallStateVO);
        }

        /// <summary>
        /// 自动与手动强平的成交汇总异步查询调用方法
        /// </summary>
        /// <param name="o"></param>
        private void TryQueryTradeSumInfoState(Object o)
        {
            // called is set only after the query returns. The catch block then sends null only
            // when the query itself failed, and never a second time after the callback has run.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<TradeSumResultCollectionVO> resultList = TryQueryTradeSumInfo();
                called = true;
                waitCallStateVO.CallBack(resultList);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                if (!called)
                {
                    ((WaitCallStateVO)o).CallBack(null);
                }
            }
        }

        /// <summary>
        /// 自动与手动强平的成交汇总异步查询调用方法
        /// </summary>
        /// <returns></returns>
        private List<TradeSumResultCollectionVO> TryQueryTradeSumInfo()
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总查询出错，用户信息为空");
                return null;
            }
            TradeSumQueryRequestVO tradeSumQueryRequestVO = new TradeSumQueryRequestVO();
            tradeSumQueryRequestVO.UserID = userInfoVO.UserID;
            tradeSumQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // Returned as-is when all four attempts come back with zero rows. Running out of
            // retries therefore gives an empty list, while an error gives null.
            List<TradeSumResultCollectionVO> tradeSumResultCollectionList = new List<TradeSumResultCollectionVO>();
            //做一个循环，当查询不到持仓进行查询，主要是为了接收到行情包
            for (int i = 0; i < 4; i++)
            {
                //交易员进行查询
                TradeSumQueryResponseVO tradeSumQueryResponseVO = (TradeSumQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(tradeSumQueryRequestVO);
                // Every attempt resends the same request object. Any null response ends the whole
                // retry loop at once.
                if (tradeSumQueryResponseVO == null)
                {
                    DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总查询出错，返回包为空");
                    return null;
                }
                if (tradeSumQueryResponseVO.Result.RetCode < 0)
                {
                    DirectsellMemoryData.GetInstance().SetRetMessage(tradeSumQueryResponseVO.Result);
                    DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("查询成交汇总出错:{0}", tradeSumQueryResponseVO.Result.RetMessage.ToString()));
                    return null;
                }
                // This check comes before Count is read, so a missing collection gives null
                // instead of an exception.
                if (tradeSumQueryResponseVO.ResultList == null || tradeSumQueryResponseVO.ResultList.ResultCollection == null)
                {
                    DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总查询出错，返回包为空");
                    return null;
                }
                //如果返回数据条数为0休眠一秒继续查询，查询四次后如果还是为0直接退出
                if (tradeSumQueryResponseVO.ResultList.ResultCollection.Count == 0)
                {
                    // Example: if rows first appear on the third attempt, the loop sleeps twice,
                    // about two seconds, before returning them. Four empty replies take about four
                    // seconds, because it also sleeps after the last attempt.
                    Thread.Sleep(1000);
                    continue;
                }
                else
                {
                    // The first non-empty reply ends the loop, and later attempts are skipped.
                    tradeSumResultCollectionList = tradeSumQueryResponseVO.ResultList.ResultCollection;
                    break;
                }
            }
            return tradeSumResultCollectionList;
        }
    }
}

/*
 * Fetches the current user's trade summary from the "TimebargainTrader" channel, with no query
 * parameters beyond the login's user ID and session. There are three entry points: a synchronous
 * call, an asynchronous call that sends one request, and a "Try" asynchronous call that polls. The
 * polling version sends up to four requests, waiting one second after each response whose
 * collection is empty. Both asynchronous paths queue a WaitCallStateVO holding only the callback
 * and invoke that callback on a thread-pool thread. Errors are logged through the
 * TimebargainMemoryData singleton.
 */
using System;
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 成交汇总查询
    /// </summary>
    public class TradeSumQueryService
    {
        /// <summary>
        /// 成交汇总查询-同步
        /// </summary>
        /// <returns>查询结果</returns>
        public List<TradeSumResultCollectionVO> QueryTradeSumSync()
        {
            // This catch is the one that handles exceptions for the plain asynchronous path too,
            // because QueryTradeSumInfoState calls this method rather than QueryTradeSumInfo.
            try
            {
                return QueryTradeSumInfo();
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
                return new List<TradeSumResultCollectionVO>();
            }
        }

        /// <summary>
        /// 成交汇总查询-异步
        /// </summary>
        /// <param name="callBack">异步委托对象</param>
        public void QueryTradeSumAsync(WaitCallback callBack)
        {
            // Without a callback nothing is queued.
            if (null == callBack)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交汇总异步查询出错，参数callBack值为空");
                return;
            }

            // Only the callback is stored, because the query takes no condition.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callBack;
            WaitCallback query = new WaitCallback(QueryTradeSumInfoState);
            // Returns at once; the request is sent later from the pool thread.
            ThreadPool.QueueUserWorkItem(query, stateVO);
        }

        private void QueryTradeSumInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                List<TradeSumResultCollectionVO> results = QueryTradeSumSync();
                // The callback runs on the pool thread, not the UI thread, and receives null when
                // the query fails without throwing, or an empty list when it throws.
                stateVO.CallBack(results);
            }
            catch (Exception exp)
            {
                // A failed query gives the callback an empty list; an exception here comes from
                // the callback itself and is only logged.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
            }
        }

        /// <summary>
        /// 成交汇总查询
        /// </summary>
        /// <returns>返回成交汇总结果</returns>
        private List<TradeSumResultCollectionVO> QueryTradeSumInfo()
        {
            // With no current user, this returns null before any request is built.
            UserInfoVO userVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交汇总查询出错，用户信息为空");
                return null;
            }

            TradeSumQueryRequestVO tradeReqVO = new TradeSumQueryRequestVO();
            tradeReqVO.UserID = userVO.UserID;
            // UserLogoedInfo is dereferenced without a check, so a missing login record throws
            // here.
            tradeReqVO.SessionID = userVO.UserLogoedInfo.SessionID;

            List<TradeSumResultCollectionVO> list = new List<TradeSumResultCollectionVO>();
            // A blocking round trip; the cast expects a TradeSumQueryResponseVO.
            TradeSumQueryResponseVO tradeResVO = (TradeSumQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(tradeReqVO);
            if (null == tradeResVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交汇总查询出错，返回包为空");
                return null;
            }

            // A negative RetCode is passed to SetRetMessage on the shared singleton and logged,
            // and the method returns null; 0 or above is read as success.
            if (0 > tradeResVO.Result.RetCode)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(tradeResVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询成交汇总出错:{0}", tradeResVO.Result.RetMessage.ToString()));
                return null;
            }

            // A single attempt: an empty collection is returned as it is, with no retry.
            list = tradeResVO.ResultList.ResultCollection;
            return list;
        }
        /// <summary>
        /// 成交汇总查询-异步
        /// </summary>
        /// <param name="callBack">异步委托对象</param>
        public void TryQueryTradeSumAsync(WaitCallback callBack)
        {
            // Same guard as QueryTradeSumAsync; without a callback nothing is queued.
            if (null == callBack)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交汇总异步查询出错，参数callBack值为空");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callBack;
            // Routes to the polling worker instead of the single-request one.
            WaitCallback query = new WaitCallback(TryQueryTradeSumInfoState);
            ThreadPool.QueueUserWorkItem(query, stateVO);
        }

        /// <summary>
        /// The inner try catches errors from the query itself and gives the callback an empty list,
        /// so the callback still runs. The outer catch handles only the cast and errors thrown by
        /// the callback.
        /// </summary>
        private void TryQueryTradeSumInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                List<TradeSumResultCollectionVO> results;
                try
                {
                    results = TryQueryTradeSumInfo();
                }
                catch (Exception queryExp)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(queryExp.Message.ToString());
                    results = new List<TradeSumResultCollectionVO>();
                }
                stateVO.CallBack(results);
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
            }
        }

        /// <summary>
        /// Polling form of QueryTradeSumInfo. It returns null on a missing user, a missing response
        /// or collection, or a negative RetCode, and returns the last empty list when every attempt
        /// comes back empty.
        /// </summary>
        private List<TradeSumResultCollectionVO> TryQueryTradeSumInfo()
        {
            UserInfoVO userVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交汇总查询出错，用户信息为空");
                return null;
            }

            TradeSumQueryRequestVO tradeReqVO = new TradeSumQueryRequestVO();
            tradeReqVO.UserID = userVO.UserID;
            // The same request object is sent again on each attempt.
            tradeReqVO.SessionID = userVO.UserLogoedInfo.SessionID;

            // This list is what gets returned if all four attempts bring back empty collections.
            List<TradeSumResultCollectionVO> list = new List<TradeSumResultCollectionVO>();

            // Counts the empty responses received so far; it is not raised for errors, which
            // return at once.
            int tryTime = 0;
            do
            {
                TradeSumQueryResponseVO tradeResVO = (TradeSumQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(tradeReqVO);
                // A null response or a null list ends the polling immediately with null, without
                // waiting or trying again.
                if (null == tradeResVO || null == tradeResVO.ResultList || null == tradeResVO.ResultList.ResultCollection)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("成交汇总查询出错，返回包为空");
                    return null;
                }

                if (0 > tradeResVO.Result.RetCode)
                {
                    TimebargainMemoryData.GetInstance().SetRetMessage(tradeResVO.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询成交汇总出错:{0}", tradeResVO.Result.RetMessage.ToString()));
                    return null;
                }

                // In a do-while, continue jumps to the tryTime < 4 test, so every empty reply uses
                // up one attempt.
                if (0 == tradeResVO.ResultList.ResultCollection.Count)
                {
                    tryTime++;
                    // Blocks the pool thread for one second between attempts.
                    Thread.Sleep(1000);
                    continue;
                }

                list = tradeResVO.ResultList.ResultCollection;
                break;
            } while (tryTime < 4);
            return list;
        }
    }
}

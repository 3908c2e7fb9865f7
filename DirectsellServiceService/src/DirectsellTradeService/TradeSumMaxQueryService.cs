/*
 * Fetches the current user's enhanced trade summary from the server through the shared
 * "DirectsellTrader" communicator and hands back the server's result collection.
 * QueryTradeSumMaxSync wraps the single-shot QueryTradeSumMaxInfo in an exception guard.
 * QueryTradeSumMaxAsync runs that same path on a thread-pool thread and passes the list to a
 * caller-supplied callback. TryQueryTradeSumMaxAsync uses a retrying variant that re-queries up to
 * four times while the server returns no rows. Both query variants read the logged-in user from
 * shared memory data, and both log failures through the shared Directsell logger.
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
    /// 成交汇总（加强版）查询服务
    /// </summary>
    public class TradeSumMaxQueryService
    {
        /// <summary>
        /// 同步调用方法
        /// </summary>
        /// <returns></returns>
        public List<TradeSumMaxResultCollectionVO> QueryTradeSumMaxSync()
        {
            // Callers can get three kinds of result here: the server's list, null from a failure
            // branch in QueryTradeSumMaxInfo, or an empty list when an exception escapes.
            try
            {
                return QueryTradeSumMaxInfo();
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // An exception yields an empty list rather than null, so it looks the same as a
                // successful query that returned no rows.
                return new List<TradeSumMaxResultCollectionVO>();
            }

        }

        /// <summary>
        /// 异步调用方法
        /// </summary>
        /// <param name="callBack"></param>
        public void QueryTradeSumMaxAsync(WaitCallback callBack)
        {
            // With a null callback nothing is queued, so no work runs and nothing is ever called
            // back.
            if (callBack == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总（加强版）异步查询出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            // The callback will later run on a thread-pool thread, not on the thread that called
            // this method.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeSumMaxInfoState), waitCallStateVO);
        }

        /// <summary>
        /// 成交汇总（加强版）异步调用方法
        /// </summary>
        /// <param name="o"></param>
        private void QueryTradeSumMaxInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<TradeSumMaxResultCollectionVO> resultList = QueryTradeSumMaxSync();
                // The callback receives whatever QueryTradeSumMaxSync returned, including null. If
                // the callback itself throws, the exception is only logged.
                waitCallStateVO.CallBack(resultList);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 成交汇总（加强版）的请求方法
        /// </summary>
        /// <returns></returns>
        private List<TradeSumMaxResultCollectionVO> QueryTradeSumMaxInfo()
        {
            // The request needs the user ID and session ID of whoever is logged in at the moment
            // the query runs.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总（加强版）查询出错，用户信息为空");
                return null;
            }
            TradeSumMaxQueryRequestVO tradeSumMaxQueryRequestVO = new TradeSumMaxQueryRequestVO();
            tradeSumMaxQueryRequestVO.UserID = userInfoVO.UserID;
            tradeSumMaxQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            List<TradeSumMaxResultCollectionVO> tradeSumMaxResultCollectionList = new List<TradeSumMaxResultCollectionVO>();
            //交易员进行查询
            TradeSumMaxQueryResponseVO tradeSumMaxQueryResponseVO = (TradeSumMaxQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(tradeSumMaxQueryRequestVO);
            // A null response means the communicator produced no reply, and null is returned to
            // mark the failure.
            if (tradeSumMaxQueryResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总（加强版）查询出错，返回包为空");
                return null;
            }
            // A negative RetCode is treated as a server-side error. The result is also handed to
            // SetRetMessage so the shared data object holds the server's message.
            if (tradeSumMaxQueryResponseVO.Result.RetCode < 0)
            {
                DirectsellMemoryData.GetInstance().SetRetMessage(tradeSumMaxQueryResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("查询成交汇总（加强版）出错:{0}", tradeSumMaxQueryResponseVO.Result.RetMessage.ToString()));
                return null;
            }
            // This replaces the empty list created earlier. If ResultList is null, the dereference
            // throws, and QueryTradeSumMaxSync turns that into an empty list.
            tradeSumMaxResultCollectionList = tradeSumMaxQueryResponseVO.ResultList.ResultCollection;
            return tradeSumMaxResultCollectionList;
        }


        /// <summary>
        /// 成交汇总（加强版）异步查询（手动强平调用）
        /// </summary>
        public void TryQueryTradeSumMaxAsync(WaitCallback callBack)
        {
            // As in the plain asynchronous version, a null callback means no work is queued and no
            // callback ever runs.
            if (callBack == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总（加强版）异步查询出错，参数callBack值为空");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callBack;
            ThreadPool.QueueUserWorkItem(new WaitCallback(TryQueryTradeSumMaxInfoState), waitCallStateVO);
        }

        /// <summary>
        /// 自动与手动强平的成交汇总（加强版）异步查询调用方法
        /// </summary>
        /// <param name="o"></param>
        private void TryQueryTradeSumMaxInfoState(Object o)
        {
            // This flag keeps the callback from running twice. If the query throws, the catch
            // block calls back with null. If the callback itself throws after called is set, the
            // catch block only logs the exception.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                List<TradeSumMaxResultCollectionVO> resultList = TryQueryTradeSumMaxInfo();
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
        /// 自动与手动强平的成交汇总（加强版）异步查询调用方法
        /// </summary>
        /// <returns></returns>
        private List<TradeSumMaxResultCollectionVO> TryQueryTradeSumMaxInfo()
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总（加强版）查询出错，用户信息为空");
                return null;
            }
            TradeSumMaxQueryRequestVO tradeSumMaxQueryRequestVO = new TradeSumMaxQueryRequestVO();
            tradeSumMaxQueryRequestVO.UserID = userInfoVO.UserID;
            tradeSumMaxQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            List<TradeSumMaxResultCollectionVO> tradeSumMaxResultCollectionList = new List<TradeSumMaxResultCollectionVO>();
            //做一个循环，当查询不到持仓进行查询，主要是为了接收到行情包
            for (int i = 0; i < 4;i++ )
            {
                //交易员进行查询
                TradeSumMaxQueryResponseVO tradeSumMaxQueryResponseVO = (TradeSumMaxQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(tradeSumMaxQueryRequestVO);
                // Any failure inside the loop ends all retries at once and returns null, so only
                // empty-but-successful replies lead to another attempt.
                if (tradeSumMaxQueryResponseVO == null)
                {
                    DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总（加强版）查询出错，返回包为空");
                    return null;
                }
                if (tradeSumMaxQueryResponseVO.Result.RetCode < 0)
                {
                    DirectsellMemoryData.GetInstance().SetRetMessage(tradeSumMaxQueryResponseVO.Result);
                    DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("查询成交汇总（加强版）出错:{0}", tradeSumMaxQueryResponseVO.Result.RetMessage.ToString()));
                    return null;
                }
                // Unlike the single-shot query, this one checks for a missing collection, so an
                // empty or absent payload cannot throw here.
                if (tradeSumMaxQueryResponseVO.ResultList == null || tradeSumMaxQueryResponseVO.ResultList.ResultCollection == null)
                {
                    DirectsellMemoryData.GetInstance().DirectsellLogger.Error("成交汇总（加强版）查询出错，返回包为空");
                    return null;
                }
                //如果返回数据条数为0休眠一秒继续查询，查询四次后如果还是为0直接退出
                if(tradeSumMaxQueryResponseVO.ResultList.ResultCollection.Count==0)
                {
                    // The thread sleeps one second after every empty reply, including the fourth
                    // one. Four empty replies therefore block the pool thread for about four
                    // seconds before the method gives up.
                    Thread.Sleep(1000);
                    continue;
                }
                else
                {
                    // The first non-empty collection is returned as soon as it arrives, and any
                    // remaining attempts are skipped.
                    tradeSumMaxResultCollectionList = tradeSumMaxQueryResponseVO.ResultList.ResultCollection;
                    break;
                }
            }
            // When all four attempts come back empty, the result is the empty list created before
            // the loop, not null. The callback can therefore tell "no trades" apart from a failed
            // query.
            return tradeSumMaxResultCollectionList;
        }
    }
}

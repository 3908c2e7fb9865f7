/*
 * Queries the logged-in user's open positions from the quote server and keeps a merged copy in the
 * user's in-memory data under the HoldData key. Each request carries the HoldUpdateTime from the
 * previous successful reply, and each successful reply advances that timestamp and is merged into
 * the cache by CommodityID and BuySell. Both query methods finish by returning a copy of the whole
 * cache, so callers see all merged positions even when the latest reply was empty or failed. The
 * single-shot and four-attempt paths differ only in retrying, and the async entry points pass the
 * result to a callback on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteService.VO;
using SYSCommon.Library;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 持仓查询服务
    /// </summary>
    public class HoldQueryService
    {
        /// <summary>
        /// Static, so one lock serializes every instance's access to the cached position list:
        /// HandleHoldInfo changes it and GetHoldInfo copies it under this same lock.
        /// </summary>
        private static readonly object holdListLock = new object();

        /// <summary>
        /// 持仓信息同步查询
        /// </summary>
        /// <returns></returns>
        public List<HoldInfoCollectionVO> QueryHoldBySync()
        {
            try
            {
                List<HoldInfoCollectionVO> repHoldInfoList = QueryHoldInfo();

                return repHoldInfoList;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // Errors such as a missing user or missing user data are logged and become an
                // empty list, even when earlier positions are still cached.
                return new List<HoldInfoCollectionVO>();
            }
        }

        /// <summary>
        /// 持仓信息异步查询
        /// </summary>
        /// <param name="callback">查询后回调方法</param>
        public void QueryHoldByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("持仓异步查询出错，参数callback值为null");
            }
            // No request condition is stored; the worker reads everything it needs from the
            // current user and user data.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;

            WaitCallback myCallback = new WaitCallback(QueryHoldInfoState);
            ThreadPool.QueueUserWorkItem(myCallback, waitCallState);
        }

        //持仓查询异步方法
        private void QueryHoldInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception("持仓异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // Goes through the synchronous wrapper, so query exceptions are already caught
                // there; the outer catch only sees a bad state object or an exception from the
                // callback.
                List<HoldInfoCollectionVO> repHoldInfoList = QueryHoldBySync();
                // The callback receives the cached position list, not only what this response
                // carried; if the query throws, it receives an empty list.
                waitCallState.CallBack.Invoke(repHoldInfoList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        //持仓查询方法
        private List<HoldInfoCollectionVO> QueryHoldInfo()
        {
            //获取登录用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("持仓查询出错，用户信息为空");
            }

            //获取数据集合
            UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("持仓查询出错，内存中没有用户数据");
            }

            //构建发送报文
            HoldQueryRequestVO reqVO = new HoldQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            // The timestamp from the last successful reply is sent with each request; it is
            // replaced by the reply's UpdateTime below only when RetCode is not negative, before
            // the merge runs.
            reqVO.UpdateTime = userData.HoldUpdateTime;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //接收返回结果
            HoldQueryResponseVO repVO = (HoldQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);
            List<HoldInfoCollectionVO> repHoldInfoList = new List<HoldInfoCollectionVO>();
            if (repVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("持仓查询出错：返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                repVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(repVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("持仓查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
            }
            else
            {
                userData.HoldUpdateTime = repVO.Result.UpdateTime; //设置当前时间戳
                repHoldInfoList = HandleHoldInfo(userData, repVO.ResultList.HoldingInfoList);
            }
            // Replaces the merge result with a locked copy of the cache, so a null reply or error
            // code still returns the positions cached so far, or an empty list if none were ever
            // stored.
            repHoldInfoList = GetHoldInfo(userData);

            return repHoldInfoList;
        }

        /// <summary>
        /// 持仓多次查询异步
        /// </summary>
        /// <param name="callback">查询后回调方法</param>
        public void QueryMuchHoldByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("持仓异步查询出错，参数callback值为null");
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;

            WaitCallback myCallback = new WaitCallback(QueryMuchHoldInfoState);
            ThreadPool.QueueUserWorkItem(myCallback, waitCallState);
        }

        //持仓查询异步方法
        private void QueryMuchHoldInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception("持仓异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                List<HoldInfoCollectionVO> repHoldInfoList;
                try
                {
                    // Wrapped on its own so a failed query still reaches the callback, as an empty
                    // list; the outer catch then handles only a bad state object or a throwing
                    // callback.
                    repHoldInfoList = QueryMuchHoldInfo();
                }
                catch (Exception queryEx)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error(queryEx.Message.ToString());
                    repHoldInfoList = new List<HoldInfoCollectionVO>();
                }
                waitCallState.CallBack.Invoke(repHoldInfoList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        //持仓多次查询方法
        private List<HoldInfoCollectionVO> QueryMuchHoldInfo()
        {
            //获取登录用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("持仓查询出错，用户信息为空");
            }
            //获取数据集合
            UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                throw new Exception("持仓查询出错，内存中没有用户数据");
            }

            //构建发送报文
            HoldQueryRequestVO reqVO = new HoldQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.UpdateTime = userData.HoldUpdateTime;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //接收返回结果
            List<HoldInfoCollectionVO> repHoldInfoList = new List<HoldInfoCollectionVO>();
            // Up to four attempts with the same request; an empty position list is retried after
            // one second, so four empty replies hold this pool thread for about four seconds plus
            // request time.
            for (int cnt = 0; cnt < 4; cnt++)
            {
                HoldQueryResponseVO repVO = (HoldQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);

                // A missing reply or negative RetCode ends the loop at once without retrying and,
                // unlike QueryHoldInfo, logs no translated error text.
                if (repVO == null || repVO.Result.RetCode < 0)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error("持仓多次查询出错");
                    break;
                }
                else if (repVO.ResultList.HoldingInfoList.Count == 0)
                {
                    Thread.Sleep(1000);
                    continue;
                }
                else
                {
                    userData.HoldUpdateTime = repVO.Result.UpdateTime; //设置当前时间戳
                    repHoldInfoList = HandleHoldInfo(userData, repVO.ResultList.HoldingInfoList);
                    break;
                }
            }
            // As in QueryHoldInfo, the caller gets a copy of the full cache whichever way the loop
            // ended.
            repHoldInfoList = GetHoldInfo(userData);
            return repHoldInfoList;
        }

        //交易数据 集合处理
        private List<HoldInfoCollectionVO> HandleHoldInfo(UserDataVO userData, List<HoldInfoCollectionVO> repHoldInfoList)
        {
            // Held over the whole lookup-or-create and merge so a concurrent GetHoldInfo never
            // copies a half-merged list.
            lock (holdListLock)
            {
            //拿到数据增量存储用户数据
            List<HoldInfoCollectionVO> holdInfoList = new List<HoldInfoCollectionVO>();
            // The cached list lives in HtDataInfo under the HoldData enum name and is created
            // empty on first use; values come back untyped, hence the casts.
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.HoldData.ToString()))
            {
                holdInfoList = (List<HoldInfoCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.HoldData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.HoldData.ToString(), new List<HoldInfoCollectionVO>());
                holdInfoList = (List<HoldInfoCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.HoldData.ToString()];
            }
            // An empty cache takes the reply wholesale; otherwise each reply entry replaces the
            // first cached entry with the same CommodityID and BuySell or is appended. Example:
            // cache [A buy, B sell] and reply [A buy', C buy] give [A buy', B sell, C buy].
            // Nothing is removed here, so a position missing from a reply stays cached.
            if (holdInfoList.Count == 0 && repHoldInfoList != null)
            {
                holdInfoList.AddRange(repHoldInfoList);
            }
            else if (holdInfoList.Count > 0 && repHoldInfoList.Count > 0)
            {
                for (int cnt = 0; cnt < repHoldInfoList.Count; cnt++)
                {
                    Boolean flag = false;
                    for (int j = 0; j < holdInfoList.Count; j++)
                    {
                        if (holdInfoList[j].CommodityID == repHoldInfoList[cnt].CommodityID
                            && holdInfoList[j].BuySell == repHoldInfoList[cnt].BuySell)
                        {
                            flag = true;
                            holdInfoList[j] = repHoldInfoList[cnt];
                            break;
                        }
                    }
                    if (!flag)
                    {
                        holdInfoList.Add(repHoldInfoList[cnt]);
                    }
                }
            }
            // Returns the live cached list, not a copy; both callers overwrite this result with
            // the copy from GetHoldInfo.
            return holdInfoList;
            }
        }

        //获取持仓
        private List<HoldInfoCollectionVO> GetHoldInfo(UserDataVO userData)
        {
            //拿到数据增量存储用户数据
            List<HoldInfoCollectionVO> holdInfoList = new List<HoldInfoCollectionVO>();
            lock (holdListLock)
            {
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.HoldData.ToString()))
            {
                // A shallow copy: the list is new, so callers can iterate while the cache changes,
                // but the HoldInfoCollectionVO objects are shared with the cache.
                holdInfoList = new List<HoldInfoCollectionVO>((List<HoldInfoCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.HoldData.ToString()]);
            }
            }
            return holdInfoList;
        }
    }
}

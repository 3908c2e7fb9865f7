/*
 * Queries the logged-in user's position details from the "TimebargainTrader" communicator and
 * keeps them in a per-user cache in UserDataVO.HtDataInfo, merged by HoldNo. Requests are
 * incremental: each sends userData.HoldDetailUpdateTime, and a successful query over all
 * commodities stores the server's new UpdateTime. The plain sync and async entries send one
 * request. The Try entry polls until positions arrive or four empty replies have passed. Both
 * paths merge the reply into the cache under a static lock and return the cached positions
 * filtered to the requested commodity. Async variants run on the thread pool and report through a
 * WaitCallback.
 */
namespace TimebargainService.Service.TimebargainTradeService
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using SYSCommon;
    using TimebargainService.VO.TimebargainTradeVO;
    using UtilCommon;

    /// <summary>
    /// 持仓明细查询服务
    /// </summary>
    public class HoldDetailQueryService
    {
        /// <summary>
        /// Static, so one lock serialises cache merges across every instance of this service. Both
        /// the plain and the polling query take it around HandleHoldDetailInfo and the commodity
        /// filter.
        /// </summary>
        private static readonly object HoldDetailSyncRoot = new object();

        #region 公共方法
        /// <summary>
        /// 同步查询持仓明细
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件</param>
        /// <returns>持仓明细应答包集合</returns>
        public List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> QueryHoldDetailBySync(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> repHoldDetailList;

            // Failures on this path return null rather than an empty list, so callers must
            // null-check the result.
            if (holdDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return null;
            }

            try
            {
                // QueryHoldDetailInfo also returns null for a missing user, missing user data or a
                // failed reply. The catch covers exceptions such as an absent communicator or a
                // response of the wrong type.
                repHoldDetailList = this.QueryHoldDetailInfo(holdDetailQueryConditionVO);
                return repHoldDetailList;
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询持仓明细出错:{0}", exp.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询持仓明细
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件</param>
        /// <param name="callback">回调函数</param>
        public void QueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            // Either missing argument stops the call before anything is queued, and the callback
            // never runs.
            if (holdDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }

            SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            // The condition travels in the state object because WaitCallback takes a single
            // argument; QueryHoldDetailInfoState casts it back.
            callState.RequestCondition = holdDetailQueryConditionVO;
            callState.CallBack = callback;
            WaitCallback queryHoldDetailStateCallback = new WaitCallback(this.QueryHoldDetailInfoState);
            // Returns at once; the request and the callback run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(queryHoldDetailStateCallback, callState);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 开启新线程查询持仓明细信息
        /// </summary>
        /// <param name="o">SYSCommon.VO.CommonVO.WaitCallStateVO</param>
        private void QueryHoldDetailInfoState(object o)
        {
            // With no state there is no callback to reach, so the failure shows only in the log.
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }

            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
                // RequestCondition must be a HoldDetailQueryConditionVO; any other type throws
                // here and is only logged.
                HoldDetailQueryConditionVO holdDetailQueryConditionVO = (HoldDetailQueryConditionVO)callState.RequestCondition;
                // Calls QueryHoldDetailInfo directly, not the sync wrapper. An exception from the
                // request therefore skips the callback entirely instead of delivering null.
                List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> repHoldDetailList = this.QueryHoldDetailInfo(holdDetailQueryConditionVO);
                // A null result from a missing user, missing user data or a failed reply is passed
                // to the callback unchanged. An exception thrown by the callback itself is caught
                // below.
                callState.CallBack(repHoldDetailList);
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
            }
        }

        /// <summary>
        /// 持仓明细信息处理方法
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件</param>
        /// <returns>持仓明细应答包集合</returns>
        private List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> QueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            // Both objects are required: the login info supplies user and session IDs, and the
            // user data supplies the incremental timestamp and the position cache.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }

            TimebargainService.VO.UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO.HoldDetailQueryRequestVO reqHoldDetail = new TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO.HoldDetailQueryRequestVO();
            reqHoldDetail.UserID = userInfo.UserID;
            reqHoldDetail.CommodityID = holdDetailQueryConditionVO.CommodityID;
            // Sends the last stored update time, and the reply is treated as a delta that
            // HandleHoldDetailInfo merges into the cache rather than as a full list.
            reqHoldDetail.UpdateTime = userData.HoldDetailUpdateTime;
            reqHoldDetail.SessionID = userInfo.UserLogoedInfo.SessionID;
            //调用交易服务
            TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.HoldDetailResponseVO repHoldDetail = (TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.HoldDetailResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(reqHoldDetail);
            // Stays null on both failure branches, so a failed reply returns null and leaves the
            // cache and timestamp untouched.
            List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> repHoldDetailList = null;
            
            // ResultCollection itself is not checked here. A null collection reaches
            // HandleHoldDetailInfo, which then returns the cache as it stands.
            if (repHoldDetail == null || repHoldDetail.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，返回包为空");
            }
            else if (repHoldDetail.Result.RetCode < 0)
            {
                // Only a negative RetCode hands the result to SetRetMessage before logging message
                // and code.
                TimebargainMemoryData.GetInstance().SetRetMessage(repHoldDetail.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("持仓明细查询出错：{0}({1})", repHoldDetail.Result.RetMessage, repHoldDetail.Result.RetCode.ToString()));
            }
            else
            {
                // The timestamp advances only on success, so a failed call leaves the next request
                // asking for the same range again. A query for one commodity leaves it too, as the
                // other commodities' changes up to then were not fetched.
                if (string.IsNullOrEmpty(holdDetailQueryConditionVO.CommodityID))
                {
                    userData.HoldDetailUpdateTime = repHoldDetail.Result.UpdateTime;
                }
                // The lock keeps concurrent queries of this service from merging into the shared
                // cache list at the same time. The filter runs inside it too, so it reads a list
                // no other query here is changing.
                lock (HoldDetailSyncRoot)
                {
                    // FindAll builds a new list of the cached position objects, and an empty
                    // CommodityID keeps every position. For example, a cache [A on c1, B on c2]
                    // queried with CommodityID "c1" returns [A].
                    repHoldDetailList = this.HandleHoldDetailInfo(userData, repHoldDetail.ResultList.ResultCollection).FindAll(h => string.IsNullOrEmpty(holdDetailQueryConditionVO.CommodityID) || h.CommodityID == holdDetailQueryConditionVO.CommodityID);
                }

                return repHoldDetailList;
            }
            
            // Reached only on the two failure branches, where the list is still null.
            return repHoldDetailList;
        }

        /// <summary>
        /// 处理持仓明细信息
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repHoldDetailInfoList">服务端应答的持仓明细数据列表</param>
        /// <returns>持仓明细数据列表</returns>
        private List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> HandleHoldDetailInfo(TimebargainService.VO.UserDataVO userData, List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> repHoldDetailInfoList)
        {
            List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> localHoldDetailInfoList = new List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO>();
            // Creates the cache entry on first use, keyed by the enum name's string, so the lookup
            // below has an entry to read.
            if (!userData.HtDataInfo.ContainsKey(TimebargainService.Enum.EUserDataName.HoldDetailData.ToString()))
            {
                userData.HtDataInfo.Add(TimebargainService.Enum.EUserDataName.HoldDetailData.ToString(), new List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO>());
            }

            // Takes the cached list itself, so the in-place merge below changes the cache
            // directly. The later write-back matters only when the reply list replaces it.
            localHoldDetailInfoList = (List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO>)userData.HtDataInfo[TimebargainService.Enum.EUserDataName.HoldDetailData.ToString()];

            // A null or empty reply has nothing to merge, so the cache comes back untouched. This
            // is how a failed or exhausted poll still returns cached positions.
            if (repHoldDetailInfoList == null || repHoldDetailInfoList.Count == 0)
            {
                return localHoldDetailInfoList;
            }

            //本地有持仓数据
            if (localHoldDetailInfoList.Count > 0)
            {
                // Merges by HoldNo: a reply entry whose HoldNo is already cached replaces that
                // entry in place, and any other is appended. Cached entries are never removed
                // here. For example, cache [H1, H2] and reply [H2', H3] become [H1, H2', H3].
                TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO repHoldDetailInfo;
                // The reply is consumed from the front, so the response's collection is empty once
                // the merge ends. Each step scans the whole cache, so the cost is cache size times
                // reply size comparisons.
                while (repHoldDetailInfoList.Count > 0)
                {
                    repHoldDetailInfo = repHoldDetailInfoList[0];
                    bool isExistsRepData = false;
                    for (int holdDetailDataIndex = 0; holdDetailDataIndex < localHoldDetailInfoList.Count; holdDetailDataIndex++)
                    {
                        if (repHoldDetailInfo.HoldNo == localHoldDetailInfoList[holdDetailDataIndex].HoldNo)
                        {
                            // Only the first cached entry with a matching HoldNo is replaced; the
                            // break ends the scan.
                            localHoldDetailInfoList[holdDetailDataIndex] = repHoldDetailInfo;
                            isExistsRepData = true;
                            break;
                        }
                    }

                    if (!isExistsRepData)
                    {
                        localHoldDetailInfoList.Add(repHoldDetailInfo);
                    }

                    repHoldDetailInfoList.RemoveAt(0);
                }
            }
            else
            {
                //本地尚无持仓数据
                if (repHoldDetailInfoList.Count > 0)
                {
                    // With an empty cache the reply list object itself becomes the cache, and
                    // unlike in the merge branch it is not emptied.
                    localHoldDetailInfoList = repHoldDetailInfoList;
                }
                else
                {
                    return null;
                }
            }

            // Stores the list back, which is needed when the reply list has just become the cache.
            userData.HtDataInfo[TimebargainService.Enum.EUserDataName.HoldDetailData.ToString()] = localHoldDetailInfoList;

            return localHoldDetailInfoList;
        }

        /// <summary>
        /// 嵌套查询持仓明细信息(用于持仓明细、担保金查询联动)
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件</param>
        /// <param name="callback">回调函数</param>
        public void TryQueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            // Uses the same argument checks and state packing as QueryHoldDetailByAsync; only the
            // worker differs, running the polling query.
            if (holdDetailQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }

            SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            callState.RequestCondition = holdDetailQueryConditionVO;
            callState.CallBack = callback;
            WaitCallback tryQueryHoldDetailStateCallback = new WaitCallback(this.TryQueryHoldDetailInfoState);
            ThreadPool.QueueUserWorkItem(tryQueryHoldDetailStateCallback, callState);
        }

        /// <summary>
        /// 开启新线程尝试查询持仓明细信息
        /// </summary>
        /// <param name="o">SYSCommon.VO.CommonVO.WaitCallStateVO</param>
        private void TryQueryHoldDetailInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }

            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
                HoldDetailQueryConditionVO holdDetailQueryConditionVO = (HoldDetailQueryConditionVO)callState.RequestCondition;
                // Calls TryQueryHoldDetailInfo directly, so an exception skips the callback.
                // Otherwise the callback gets the filtered cache even when the server sent nothing
                // new.
                List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> repHoldDetailList = this.TryQueryHoldDetailInfo(holdDetailQueryConditionVO);
                callState.CallBack(repHoldDetailList);
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
            }
        }

        /// <summary>
        /// 嵌套查询持仓明细信息方法(用于持仓明细、担保金查询联动)
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件</param>
        /// <returns>持仓明细应答包集合</returns>
        private List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> TryQueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            // Missing login info or user data ends the query with null before any request is sent.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }

            TimebargainService.VO.UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            //构造请求包
            TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO.HoldDetailQueryRequestVO reqHoldDetail = new TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO.HoldDetailQueryRequestVO();
            reqHoldDetail.UserID = userInfo.UserID;
            reqHoldDetail.CommodityID = holdDetailQueryConditionVO.CommodityID;
            // The request, including this timestamp, is built once and resent unchanged on every
            // poll.
            reqHoldDetail.UpdateTime = userData.HoldDetailUpdateTime;
            reqHoldDetail.SessionID = userInfo.UserLogoedInfo.SessionID;
            List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO.HoldDetailResultCollectionVO> repHoldDetailList = null;

            // repCount counts only empty replies; a missing reply or an error result breaks out at
            // once without retrying. For example, three empty replies followed by two positions
            // mean four requests and about three seconds of sleep. Four empty replies mean four
            // requests, about four seconds, and the cache returned as it is.
            int repCount = 0;
            while (repCount < 4)
            {
                //调用交易服务
                TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.HoldDetailResponseVO repHoldDetail = (TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO.HoldDetailResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(reqHoldDetail);

                // ResultCollection is checked here as well, because its Count is read below.
                if (repHoldDetail == null || repHoldDetail.ResultList == null || repHoldDetail.ResultList.ResultCollection == null)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓明细查询出错，返回包为空");
                    break;
                }

                if (repHoldDetail.Result.RetCode < 0)
                {
                    TimebargainMemoryData.GetInstance().SetRetMessage(repHoldDetail.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("持仓明细查询出错：{0}({1})", repHoldDetail.Result.RetMessage, repHoldDetail.Result.RetCode.ToString()));
                    break;
                }

                // An empty collection is taken as not yet available: the worker waits a second,
                // blocking its thread-pool thread, and asks again.
                if (repHoldDetail.ResultList.ResultCollection.Count == 0)
                {
                    repCount++;
                    Thread.Sleep(1000);
                }
                else
                {
                    // The timestamp advances only when positions actually arrive, and not on a
                    // query for one commodity.
                    if (string.IsNullOrEmpty(holdDetailQueryConditionVO.CommodityID))
                    {
                        userData.HoldDetailUpdateTime = repHoldDetail.Result.UpdateTime;
                    }
                    // Keeps the reply collection, which HandleHoldDetailInfo either merges and
                    // empties or adopts as the cache.
                    repHoldDetailList = repHoldDetail.ResultList.ResultCollection;
                    break;
                }
            }

            // Runs even after a failure or when polling runs out; with a null list,
            // HandleHoldDetailInfo returns the cached positions, of which those of the queried
            // commodity are handed out, so this path never yields null once user data exists.
            lock (HoldDetailSyncRoot)
            {
                repHoldDetailList = this.HandleHoldDetailInfo(userData, repHoldDetailList).FindAll(h => string.IsNullOrEmpty(holdDetailQueryConditionVO.CommodityID) || h.CommodityID == holdDetailQueryConditionVO.CommodityID);
            }

            return repHoldDetailList;
        }
        #endregion
    }
}

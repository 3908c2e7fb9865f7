/*
 * Fetches the current user's holding summary and keeps a running copy of it in the user's cached
 * data, keyed by commodity and buy/sell direction. Each query sends the stored HoldSumUpdateTime
 * and merges the returned rows into the list kept in UserDataVO.HtDataInfo under a static lock. It
 * then filters the merged list down to the requested commodity. QueryHoldDetailBySync and
 * QueryHoldByAsync send one request through QueryHoldSumInfo. TryQueryHoldByAsync goes through
 * TryQueryHoldSumInfo, which repeats a request that comes back empty. Both async paths queue a
 * state method that unpacks a WaitCallStateVO and calls the callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using TimebargainService.VO;
using TimebargainService.VO.TimebargainTradeVO;
using TimebargainService.Enum;

using SYSCommon.VO.CommonVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 持仓汇总查询服务类
    /// </summary>
    public class HoldSumQueryService
    {
        /// <summary>
        /// Static, so every instance of the service shares it; it serializes merges into the cached
        /// holding list, which queries on different pool threads may reach at the same time.
        /// </summary>
        private static readonly object HoldSumSyncRoot = new object();

        #region 持仓汇总同步查询

        /// <summary>
        /// 持仓汇总同步查询
        /// </summary>
        /// <param name="holdSumQueryConditionVO">查询条件参数信息</param>
        /// <returns>持仓汇总返回列表</returns>
        public List<HoldSumResultCollectionVO> QueryHoldDetailBySync(HoldSumQueryConditionVO holdSumQueryConditionVO)
        {
            //判断参数的有效性
            if (holdSumQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步查询持仓汇总出错，参数holdQueryConditionVO值为null");
                return null;
            }

            // Exceptions from QueryHoldSumInfo, including those from the communicator, are logged
            // with a prefix and turned into null.
            try
            {
                List<HoldSumResultCollectionVO> resultHoldSumList = QueryHoldSumInfo(holdSumQueryConditionVO);
                return resultHoldSumList;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询持仓汇总出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        #endregion

        #region 持仓汇总异步查询

        /// <summary>
        /// 持仓汇总异步查询
        /// </summary>
        /// <param name="holdSumQueryConditionVO">查询条件参数信息</param>
        /// <param name="callback">回调方法</param>
        public void QueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, WaitCallback callback)
        {
            if (holdSumQueryConditionVO == null || callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();

            stateVO.RequestCondition = holdSumQueryConditionVO;

            stateVO.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryHoldSumInfoState);
            // This returns before the request is sent; QueryHoldSumInfoState runs later on a pool
            // thread and hands the list, or null, to callback.
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 持仓汇总异步状态调用
        /// </summary>
        /// <param name="o">对象信息</param>
        private void QueryHoldSumInfoState(object o)
        {
            //判断参数的有效性
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓汇总出错，参数值o为null");
                return;
            }

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // QueryHoldSumInfo is called directly. An exception inside it is logged below and
                // the callback is not invoked at all, while a failure it logs itself still calls
                // back with null.
                HoldSumQueryConditionVO holdSumQueryConditionVO = (HoldSumQueryConditionVO)stateVO.RequestCondition;
                //查询持仓汇总
                List<HoldSumResultCollectionVO> resultHoldSumList = QueryHoldSumInfo(holdSumQueryConditionVO);
                //执行回调方法
                stateVO.CallBack(resultHoldSumList);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询持仓汇总
        /// </summary>
        /// <param name="holdQueryConditionVO">查询条件信息</param>
        /// <returns>持仓汇总返回列表</returns>
        private List<HoldSumResultCollectionVO> QueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            //得到当前用户信息
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户信息为空");

                return null;
            }

            // The per-user data holds both the update time sent with the request and the merged
            // holding list, so it must exist before anything is sent.
            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();

            //判断用户数据的有效性
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            //组装请求包信息
            HoldSumQueryRequestVO holdSumQueryRequestVO = new HoldSumQueryRequestVO();

            holdSumQueryRequestVO.UserID = userInfo.UserID;
            holdSumQueryRequestVO.CommodityID = holdQueryConditionVO.CommodityID;

            // The stored time starts as "-1" in UserDataVO. Queries for a single commodity keep
            // sending the same value until a query for all commodities replaces it.
            holdSumQueryRequestVO.UpdateTime = userData.HoldSumUpdateTime;

            holdSumQueryRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            HoldSumQueryResponseVO holdSumQueryResponseVO =
                (HoldSumQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[
                    "TimebargainTrader"].GetRepsonseVOByRequestVO(holdSumQueryRequestVO);

            // Only the success branch below assigns this; every error path falls through to the
            // final return null.
            List<HoldSumResultCollectionVO> resultHoldSumList = null;

            // A response without a Result, or with a negative RetCode, leaves both the cache and
            // the stored update time untouched.
            if (holdSumQueryResponseVO == null || holdSumQueryResponseVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓查询出错：返回包为空");
            }
            else if (holdSumQueryResponseVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(holdSumQueryResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(
                    string.Format("持仓查询出错：{0}({1})",
                    holdSumQueryResponseVO.Result.RetMessage, holdSumQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (holdSumQueryResponseVO.ResultList != null
                && holdSumQueryResponseVO.ResultList.ResultCollection != null)
            {
                // The update time is stored before merging, so the next query asks only for newer
                // changes. A query for one commodity leaves it, as the other commodities' changes
                // up to then were not fetched.
                if (string.IsNullOrEmpty(holdQueryConditionVO.CommodityID))
                {
                    userData.HoldSumUpdateTime = holdSumQueryResponseVO.Result.UpdateTime;
                }

                //持仓汇总数据集合
                lock (HoldSumSyncRoot)
                {
                    // HandleHoldSumInfo returns the cached list itself. FindAll copies the
                    // matching rows into a new list holding the same row objects, so the caller
                    // never gets the cached list. The copy is made inside the lock, so no other
                    // merge changes the list while it is read. Example: the cache holds A buy, A
                    // sell and B buy; a query for A returns a new list with the two A rows.
                    resultHoldSumList = HandleHoldSumInfo(userData, holdSumQueryResponseVO.ResultList.ResultCollection).FindAll(h => string.IsNullOrEmpty(holdQueryConditionVO.CommodityID) || h.CommodityID == holdQueryConditionVO.CommodityID);
                }

                return resultHoldSumList;
            }

            return null;
        }

        #endregion

        /// <summary>
        /// 将返回的持仓汇总数据合并到用户缓存的持仓汇总数据中
        /// </summary>
        /// <param name="userData">用户数据</param>
        /// <param name="repHoldSumInfoList">返回的持仓汇总列表</param>
        /// <returns>合并后的持仓汇总列表</returns>
        private List<HoldSumResultCollectionVO> HandleHoldSumInfo(UserDataVO userData,
            List<HoldSumResultCollectionVO> repHoldSumInfoList)
        {
            List<HoldSumResultCollectionVO> holdSumList = new List<HoldSumResultCollectionVO>();
            // The cache entry is created on first use under the key
            // EUserDataName.HoldSumData.ToString(), so the lookup below finds an entry even on the
            // first call.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldSumData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.HoldSumData.ToString(), new List<HoldSumResultCollectionVO>());
            }

            holdSumList = (List<HoldSumResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldSumData.ToString()];

            // With no returned rows the cache is returned unchanged, so a reply with no changes
            // yields the previously cached rows.
            if (repHoldSumInfoList == null || repHoldSumInfoList.Count == 0)
            {
                return holdSumList;
            }

            // Rows are matched on the pair CommodityID and BuySell. A match is replaced, an
            // unmatched row is appended, and no cached row is removed here. Example: cache [A buy,
            // B sell] and reply [A buy', C buy] give [A buy', B sell, C buy].
            if (holdSumList.Count > 0)
            {
                while (repHoldSumInfoList.Count > 0)
                {
                    HoldSumResultCollectionVO tradeSumResultVO = repHoldSumInfoList[0];
                    bool isSame = false;
                    for (int i = 0; i < holdSumList.Count; i++)
                    {
                        if (tradeSumResultVO.CommodityID == holdSumList[i].CommodityID
                            && tradeSumResultVO.BuySell == holdSumList[i].BuySell)
                        {
                            holdSumList[i] = tradeSumResultVO;
                            isSame = true;
                            break;
                        }
                    }

                    if (!isSame)
                    {
                        holdSumList.Add(tradeSumResultVO);
                    }

                    // Removing each processed row empties the passed-in list, which is the
                    // response's ResultCollection, so in this branch that collection has no rows
                    // left after the merge.
                    repHoldSumInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repHoldSumInfoList.Count > 0)
                {
                    // With an empty cache the reply list itself becomes the cache, so later merges
                    // modify that same list object.
                    holdSumList = repHoldSumInfoList;
                }
                else
                {
                    return null;
                }
            }
            // Writing the list back matters for the branch above, where the cache entry still
            // points to the old empty list.
            userData.HtDataInfo[EUserDataName.HoldSumData.ToString()] = holdSumList;

            return holdSumList;
        }

        #region 重复查询，返回非null对象

        /// <summary>
        /// 持仓汇总异步查询,判断返回值是否为null，直到返回非null对象
        /// </summary>
        /// <param name="holdSumQueryConditionVO">查询条件参数信息</param>
        /// <param name="callback">回调方法</param>
        public void TryQueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, WaitCallback callback)
        {
            if (holdSumQueryConditionVO == null || callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();

            stateVO.RequestCondition = holdSumQueryConditionVO;

            stateVO.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(TryQueryHoldSumInfoState);
            // The packing is the same as in QueryHoldByAsync, but the pool thread runs
            // TryQueryHoldSumInfoState, which can block for several seconds while it retries.
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 持仓汇总异步状态调用,判断返回值是否为null，直到返回非null对象
        /// </summary>
        /// <param name="o">对象信息</param>
        private void TryQueryHoldSumInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // Any exception from TryQueryHoldSumInfo ends in the catch below, and the callback
                // is then not called.
                HoldSumQueryConditionVO holdSumQueryConditionVO = (HoldSumQueryConditionVO)stateVO.RequestCondition;
                //查询持仓汇总
                List<HoldSumResultCollectionVO> resultHoldSumList = TryQueryHoldSumInfo(holdSumQueryConditionVO);
                //执行回调方法
                stateVO.CallBack(resultHoldSumList);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询持仓汇总,判断返回值是否为null，直到返回非null对象
        /// </summary>
        /// <param name="holdQueryConditionVO">查询条件信息</param>
        /// <returns>持仓汇总返回列表</returns>
        private List<HoldSumResultCollectionVO> TryQueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            //得到当前用户信息
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户信息为空");

                return null;
            }

            UserDataVO userData = TimebargainMemoryData.GetInstance().GetUserDataInfo();

            //判断用户数据的有效性
            if (userData == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            //组装请求包信息
            HoldSumQueryRequestVO holdSumQueryRequestVO = new HoldSumQueryRequestVO();

            holdSumQueryRequestVO.UserID = userInfo.UserID;
            holdSumQueryRequestVO.CommodityID = holdQueryConditionVO.CommodityID;

            holdSumQueryRequestVO.UpdateTime = userData.HoldSumUpdateTime;

            holdSumQueryRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // This is set only when a response with at least one row arrives.
            List<HoldSumResultCollectionVO> resultHoldSumList = null;

            int retryCount = 0;

            // At most four requests are sent, all reusing the same request with the same
            // UpdateTime. Only an empty but otherwise valid reply is retried, after a one-second
            // pause. Four empty replies therefore cost four requests and about four seconds before
            // the loop falls through with null.
            while (retryCount < 4)
            {
                HoldSumQueryResponseVO holdSumQueryResponseVO =
                    (HoldSumQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[
                        "TimebargainTrader"].GetRepsonseVOByRequestVO(holdSumQueryRequestVO);

                // Unlike QueryHoldSumInfo, ResultList and ResultCollection are tested before
                // RetCode. A null at any of these levels ends the loop without a retry.
                if (holdSumQueryResponseVO == null || holdSumQueryResponseVO.ResultList == null || holdSumQueryResponseVO.ResultList.ResultCollection == null)
                {
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error("持仓查询出错：返回包为空");
                    break;
                }
                else if (holdSumQueryResponseVO.Result.RetCode < 0)
                {
                    TimebargainMemoryData.GetInstance().SetRetMessage(holdSumQueryResponseVO.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(
                        string.Format("持仓查询出错：{0}({1})",
                        holdSumQueryResponseVO.Result.RetMessage, holdSumQueryResponseVO.Result.RetCode.ToString()));
                    break;
                }
                else if (holdSumQueryResponseVO.ResultList.ResultCollection.Count == 0)
                {
                    retryCount++;
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    // As in QueryHoldSumInfo, only a query for all commodities advances the stored
                    // update time.
                    if (string.IsNullOrEmpty(holdQueryConditionVO.CommodityID))
                    {
                        userData.HoldSumUpdateTime = holdSumQueryResponseVO.Result.UpdateTime;
                    }

                    // These rows are merged into the cache below, and the merge consumes them when
                    // the cache already has rows.
                    resultHoldSumList = holdSumQueryResponseVO.ResultList.ResultCollection;

                    break;
                }
            }

            // The merge runs even when every attempt failed. A null list then returns a copy of the
            // cached holdings (of the queried commodity, when one is named), so the callback
            // usually receives cached data rather than null.
            lock (HoldSumSyncRoot)
            {
                resultHoldSumList = HandleHoldSumInfo(userData, resultHoldSumList).FindAll(h => string.IsNullOrEmpty(holdQueryConditionVO.CommodityID) || h.CommodityID == holdQueryConditionVO.CommodityID);
            }

            return resultHoldSumList;
        }
        #endregion
    }
}

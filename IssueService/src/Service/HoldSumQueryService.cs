/*
 * Fetches the current user's hold summaries through the "IssueTrader" communicator and merges them
 * into a per-user cache kept in UserDataVO.HtDataInfo under the HoldSumData key. Sync, async and
 * retrying async entry points each reach one of two private queries. Both queries send the user's
 * ID, session ID, the requested CommodityID and the stored HoldSumUpdateTime. They then merge the
 * reply by CommodityID through HandleHoldSumInfo under a static lock. Callers get a copy of the
 * cached list, not the cache itself. The retrying variant also falls back to the cached list when
 * no data arrives.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.Enum;

namespace IssueService.Service
{
    public class HoldSumQueryService
    {
        /// <summary>
        /// Static, so all instances share it; it serializes every merge and copy of the cached hold
        /// summary list between thread-pool callbacks and synchronous callers.
        /// </summary>
        private static readonly object holdSumCacheLock = new object();
        /// <summary>
        /// Returns null for a null condition, a failed query or a thrown exception, otherwise a
        /// copy of the merged cache.
        /// </summary>
        public List<HoldSumResultCollectionVO> QueryHoldDetailBySync(HoldSumQueryConditionVO holdSumQueryConditionVO)
        {
            if (holdSumQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询持仓汇总出错，参数holdQueryConditionVO值为null");
                return null;
            }

            try
            {
                List<HoldSumResultCollectionVO> holdSumResultCollectionVoList = QueryHoldSumInfo(holdSumQueryConditionVO);
                return holdSumResultCollectionVoList;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询持仓汇总出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Packs the condition and callback into a WaitCallStateVO and queues
        /// QueryHoldSumInfoState; if either argument is null, nothing is queued.
        /// </summary>
        public void QueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, WaitCallback callback)
        {
            if (holdSumQueryConditionVO == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            WaitCallStateVO waitCallStateVo = new WaitCallStateVO();
            waitCallStateVo.RequestCondition = holdSumQueryConditionVO;
            waitCallStateVo.CallBack = callback;
            WaitCallback queryHoldSumInfoCallback = new WaitCallback(QueryHoldSumInfoState);
            ThreadPool.QueueUserWorkItem(queryHoldSumInfoCallback, waitCallStateVo);
        }

        /// <summary>
        /// Unpacks the condition, runs the single-request query and hands the list, possibly null,
        /// to the callback; if an exception is thrown, it is logged and the callback is skipped.
        /// </summary>
        private void QueryHoldSumInfoState(object o)
        {
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓汇总出错，参数值o为null");
                return;
            }

            try
            {
                WaitCallStateVO waitCallerStateVOInfo = (WaitCallStateVO)o;
                HoldSumQueryConditionVO holdSumQueryConditionVO = (HoldSumQueryConditionVO)(waitCallerStateVOInfo.RequestCondition);
                List<HoldSumResultCollectionVO> holdSumResultCollectionVoList = QueryHoldSumInfo(holdSumQueryConditionVO);
                waitCallerStateVOInfo.CallBack.Invoke(holdSumResultCollectionVoList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Makes one request and returns null on every failure, unlike TryQueryHoldSumInfo, which
        /// falls back to the cache.
        /// </summary>
        private List<HoldSumResultCollectionVO> QueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            //读内存
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }

            //读数据包
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            //请求包组包
            HoldSumQueryRequestVO holdSumQueryRequest = new HoldSumQueryRequestVO();
            holdSumQueryRequest.UserID = userInfoVO.UserID;
            holdSumQueryRequest.CommodityID = holdQueryConditionVO.CommodityID;
            // The timestamp saved from the last reply that carried a result list goes out with
            // this request; it is replaced below when the new reply also carries one.
            holdSumQueryRequest.UpdateTime = userData.HoldSumUpdateTime;
            holdSumQueryRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            HoldSumQueryResponseVO holdSumQueryResponse = (HoldSumQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(holdSumQueryRequest);
            List<HoldSumResultCollectionVO> holdSumResultCollectionVoList = null;

            if (holdSumQueryResponse == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓查询出错：返回包为空");
                return null;
            }
            if (holdSumQueryResponse.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", holdSumQueryResponse.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓查询出错：{0}({1})", holdSumQueryResponse.Result.RetMessage, holdSumQueryResponse.Result.RetCode.ToString()));
                return null;
            }

            if (holdSumQueryResponse.ResultList != null && holdSumQueryResponse.ResultList.ResultCollection != null)
            {
                // The new timestamp is saved before merging and outside the lock, so the next
                // request carries it even if the merge throws.
                userData.HoldSumUpdateTime = holdSumQueryResponse.Result.UpdateTime;
                lock (holdSumCacheLock)
                {
                    holdSumResultCollectionVoList = HandleHoldSumInfo(userData, holdSumQueryResponse.ResultList.ResultCollection);
                    // The copy is taken while the lock is held, so later merges on other threads
                    // cannot change what the caller receives; its items are the same objects as in
                    // the cache.
                    return holdSumResultCollectionVoList == null ? null : new List<HoldSumResultCollectionVO>(holdSumResultCollectionVoList);
                }
            }
            // Reached when the reply has no result list; the cache and the timestamp are left as
            // they were.
            return null;
        }

        /// <summary>
        /// Merges reply entries into the cached list by CommodityID, replacing matches and
        /// appending new ones. For example, cache [A, B] plus reply [B', C] becomes [A, B', C].
        /// Both callers hold holdSumCacheLock around it. A null or empty reply returns the cache
        /// untouched.
        /// </summary>
        private List<HoldSumResultCollectionVO> HandleHoldSumInfo(
            UserDataVO userData,
            List<HoldSumResultCollectionVO> repHoldSumInfoList)
        {
            List<HoldSumResultCollectionVO> holdSumInfoList = new List<HoldSumResultCollectionVO>();
            //内存初始化
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldSumData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.HoldSumData.ToString(), new List<HoldSumResultCollectionVO>());
            }
            holdSumInfoList = (List<HoldSumResultCollectionVO>)(userData.HtDataInfo[EUserDataName.HoldSumData.ToString()]);

            if (repHoldSumInfoList == null || repHoldSumInfoList.Count == 0)
            {
                return holdSumInfoList;
            }
            if (holdSumInfoList.Count > 0)
            {
                // Consumes the reply list from the front, so it is empty afterwards; each entry is
                // matched by a linear search over the cache.
                while (repHoldSumInfoList.Count > 0)
                {
                    HoldSumResultCollectionVO repHoldSumInfo = repHoldSumInfoList[0];
                    bool isExist = false;
                    for (int j = 0; j < holdSumInfoList.Count; j++)
                    {
                        if (repHoldSumInfo.CommodityID == holdSumInfoList[j].CommodityID)
                        {
                            // Replacing in place keeps the cache's order; only unseen commodities
                            // go to the end.
                            holdSumInfoList[j] = repHoldSumInfo;
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        holdSumInfoList.Add(repHoldSumInfo);
                    }
                    repHoldSumInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repHoldSumInfoList.Count > 0)
                {
                    // With an empty cache, the reply list itself becomes the cache, with no copy.
                    holdSumInfoList = repHoldSumInfoList;
                }
                else
                {
                    return null;
                }
            }
            // Writes the list back under the HoldSumData key, which matters when the reply list
            // has replaced an empty cache.
            userData.HtDataInfo[EUserDataName.HoldSumData.ToString()] = holdSumInfoList;
            return holdSumInfoList;
        }

        /// <summary>
        /// Same checks and packing as QueryHoldByAsync, but queues the retrying path.
        /// </summary>
        public void TryQueryHoldByAsync(HoldSumQueryConditionVO holdSumQueryConditionVO, WaitCallback callback)
        {
            if (holdSumQueryConditionVO == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓汇总出错，参数值为null");
                return;
            }

            WaitCallStateVO waitCallStateVo = new WaitCallStateVO();
            waitCallStateVo.RequestCondition = holdSumQueryConditionVO;
            waitCallStateVo.CallBack = callback;
            WaitCallback queryHoldSumInfoCallback = new WaitCallback(TryQueryHoldSumInfoState);
            ThreadPool.QueueUserWorkItem(queryHoldSumInfoCallback, waitCallStateVo);
        }

        private void TryQueryHoldSumInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallerStateVOInfo = (WaitCallStateVO)o;
                HoldSumQueryConditionVO holdSumQueryConditionVO = (HoldSumQueryConditionVO)(waitCallerStateVOInfo.RequestCondition);
                List<HoldSumResultCollectionVO> holdSumResultCollectionVoList = TryQueryHoldSumInfo(holdSumQueryConditionVO);
                waitCallerStateVOInfo.CallBack.Invoke(holdSumResultCollectionVoList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private List<HoldSumResultCollectionVO> TryQueryHoldSumInfo(HoldSumQueryConditionVO holdQueryConditionVO)
        {
            //读内存
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户信息为空");
                return null;
            }

            //读数据包
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓汇总查询出错，用户数据为空");
                return null;
            }

            //请求包组包
            HoldSumQueryRequestVO holdSumQueryRequest = new HoldSumQueryRequestVO();
            holdSumQueryRequest.UserID = userInfoVO.UserID;
            holdSumQueryRequest.CommodityID = holdQueryConditionVO.CommodityID;
            holdSumQueryRequest.UpdateTime = userData.HoldSumUpdateTime;
            holdSumQueryRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            List<HoldSumResultCollectionVO> holdSumResultCollectionVoList = null;
            // Sends up to four requests; after each empty collection it sleeps one second, so four
            // empty replies take about four seconds and leave the list null.
            int j = 0;
            while (j < 4)
            {
                HoldSumQueryResponseVO holdSumQueryResponse = (HoldSumQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(holdSumQueryRequest);
                // A missing reply or result list, or a negative RetCode, stops retrying at once;
                // the list stays null.
                if (holdSumQueryResponse == null || holdSumQueryResponse.ResultList == null || holdSumQueryResponse.ResultList.ResultCollection == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("持仓查询出错：返回包为空");
                    break;
                }
                if (holdSumQueryResponse.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", holdSumQueryResponse.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓查询出错：{0}({1})", holdSumQueryResponse.Result.RetMessage, holdSumQueryResponse.Result.RetCode.ToString()));
                    break;
                }
                // Only a non-empty collection counts as data; its timestamp is stored and the loop
                // ends.
                if (holdSumQueryResponse.ResultList.ResultCollection.Count != 0)
                {
                    userData.HoldSumUpdateTime = holdSumQueryResponse.Result.UpdateTime;
                    holdSumResultCollectionVoList = holdSumQueryResponse.ResultList.ResultCollection;
                    break;
                }
                j++;
                System.Threading.Thread.Sleep(1000);
            }
            // Runs even when no data arrived: HandleHoldSumInfo then returns the existing cache,
            // creating it if absent, so the caller gets the last known summaries instead of null.
            lock (holdSumCacheLock)
            {
                holdSumResultCollectionVoList = HandleHoldSumInfo(userData, holdSumResultCollectionVoList);
                return holdSumResultCollectionVoList == null ? null : new List<HoldSumResultCollectionVO>(holdSumResultCollectionVoList);
            }
        }
    }
}

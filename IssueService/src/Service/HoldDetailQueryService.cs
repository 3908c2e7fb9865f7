/*
 * Fetches the current user's hold detail records over the IssueTrader channel and merges them into
 * a per-user cache kept in the user data table under the HoldDetailData name. There are sync,
 * async and async-with-retry entry points. The async ones pack the condition and callback into a
 * WaitCallStateVO and run a worker on a thread-pool thread; the worker calls the shared query
 * method and passes its list to the callback. Each query sends the last stored update time and
 * records the time the server returns. Rows are then merged by HoldNo under a static lock, and a
 * copy of the cached list is returned.
 */
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.VO;
using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;
using IssueService.Enum;

namespace IssueService.Service
{
    /// <summary>
    /// 持仓明细查询服务
    /// 提供了发行品种持仓明细查询的同步及异步方法
    /// </summary>
    public class HoldDetailQueryService
    {
        /// <summary>
        /// Static, so every instance of this service serializes its merges into the same cached
        /// list; the copy handed back is also taken inside the lock, while no other merge from this
        /// class can be changing the list.
        /// </summary>
        private static readonly object holdDetailDataLock = new object();

        /// <summary>
        /// 持仓明细查询(同步方式)
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件VO</param>
        /// <returns>返回结果：结果包内的持仓明细结果集</returns>
        public List<HoldDetailResultCollectionVO> QueryHoldDetailBySync(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            if (holdDetailQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return null;
            }
            // Any exception from the query, including a failed response cast, is logged and turned
            // into null, the same value used for a missing user or a rejected query.
            try
            {
                //持仓明细查询
                List<HoldDetailResultCollectionVO> holdDetailResultCollectionVOList = this.QueryHoldDetailInfo(holdDetailQueryConditionVO);
                return holdDetailResultCollectionVOList;
            }
            catch(Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询持仓明细出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 持仓明细查询(异步方式)
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件VO</param>
        /// <param name="callback">回调函数</param>
        public void QueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        { 
            // Invalid arguments are only logged; no work is queued, so the callback is never
            // called in that case.
            if (holdDetailQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }

            // The condition and callback travel together in one state object because
            // QueueUserWorkItem passes a single argument to the worker.
            WaitCallStateVO wCallStateVO = new WaitCallStateVO();
            wCallStateVO.RequestCondition = holdDetailQueryConditionVO;
            wCallStateVO.CallBack = callback;

            WaitCallback waitCB = new WaitCallback(this.QueryHoldDetailInfoState);
            // Returns at once; the query and the callback both run later on a pool thread, not on
            // the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCB, wCallStateVO);
        }

        /// <summary>
        /// 使用线程池进行持仓明细查询的主体方法
        /// </summary>
        /// <param name="o">传入参数(与方法QueryHoldDetailByAsync的入参对应)</param>
        private void QueryHoldDetailInfoState(object o)
        {
            // o is expected to be the WaitCallStateVO built by QueryHoldDetailByAsync; the casts
            // below throw if anything else is queued here.
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO wCallStateVO = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO holdDetailQueryConditionVO = (HoldDetailQueryConditionVO)wCallStateVO.RequestCondition;
                List<HoldDetailResultCollectionVO> holdDetailResultCollectionVOList = this.QueryHoldDetailInfo(holdDetailQueryConditionVO);
                // The callback receives the list as its state argument, and that list may be null
                // when the query failed; exceptions thrown by the callback itself are caught below
                // together with query errors.
                wCallStateVO.CallBack.Invoke(holdDetailResultCollectionVOList);
            }
            catch(Exception ex)
            {
                // After an exception the callback is not invoked, so an async caller gets no
                // notice of the failure beyond this log entry.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 持仓明细查询统一方法
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件VO</param>
        /// <returns>返回结果：结果包内的持仓明细结果集</returns>
        private List<HoldDetailResultCollectionVO> QueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            // Both the logged-in user and the per-user data store must exist; without either, no
            // request is sent and null is returned.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }

            UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            HoldDetailQueryRequestVO holdDetailQueryRequestVO = new HoldDetailQueryRequestVO();            
            holdDetailQueryRequestVO.UserID = userInfoVO.UserID;
            holdDetailQueryRequestVO.CommodityID = holdDetailQueryConditionVO.CommodityID;
            // The last update time received is sent back with each request, and the rows returned
            // are merged into the cache rather than replacing it.
            holdDetailQueryRequestVO.UpdateTime = userDataVO.HoldDetailUpdateTime;

            holdDetailQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // Blocks until the IssueTrader communicator answers; a response of another type fails
            // the cast and the exception reaches the caller's catch.
            HoldDetailResponseVO holdDetailResponseVO = (HoldDetailResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(holdDetailQueryRequestVO);

            List<HoldDetailResultCollectionVO> holdDetailResultCollectionVOList = null;
            if (holdDetailResponseVO == null || holdDetailResponseVO.ResultList == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode stores the result for the IssueTrader channel through
                // SetRetMessage and logs it; the update time and the cache stay unchanged, and
                // null is returned.
                if (holdDetailResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", holdDetailResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓明细查询出错：{0}({1})", holdDetailResponseVO.Result.RetMessage, holdDetailResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // The new update time is stored before the merge; a success with an empty or
                    // null ResultCollection still advances it and returns a copy of the existing
                    // cache.
                    userDataVO.HoldDetailUpdateTime = holdDetailResponseVO.Result.UpdateTime; //更新时间                 
                    lock (holdDetailDataLock)
                    {
                        holdDetailResultCollectionVOList = this.HandleHoldDetailInfo(userDataVO, holdDetailResponseVO.ResultList.ResultCollection);
                        // A copy is returned so the caller's list is not the cached one that later
                        // merges modify.
                        return holdDetailResultCollectionVOList == null ? null : new List<HoldDetailResultCollectionVO>(holdDetailResultCollectionVOList);
                    }
                }
            }

            return holdDetailResultCollectionVOList;
        }

        /// <summary>
        /// 持仓明细数据处理
        /// </summary>
        /// <param name="userData">用户数据VO</param>
        /// <param name="repHoldDetailInfoList">待更新的持仓明细信息列表</param>
        /// <returns>返回结果：处理完的持仓明细信息列表</returns>
        private List<HoldDetailResultCollectionVO> HandleHoldDetailInfo(UserDataVO userData, List<HoldDetailResultCollectionVO> repHoldDetailInfoList)
        {
            List<HoldDetailResultCollectionVO> holdDetailResultCollectionVOList = new List<HoldDetailResultCollectionVO>();
            // The cache entry is created on first use, keyed by the enum member name from
            // ToString; whatever is stored under that key must be a
            // List<HoldDetailResultCollectionVO>, or the cast below throws.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.HoldDetailData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.HoldDetailData.ToString(), new List<HoldDetailResultCollectionVO>());
            }

            holdDetailResultCollectionVOList = (List<HoldDetailResultCollectionVO>)userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()];

            // With nothing to merge, the cached list itself is returned unchanged; both callers
            // copy it before handing it out.
            if (repHoldDetailInfoList == null || repHoldDetailInfoList.Count == 0)
            {
                return holdDetailResultCollectionVOList;
            }

            // Each incoming row replaces the cached row with the same HoldNo or is appended, by a
            // linear search. Example: cached [1, 2] and incoming [2', 3] give [1, 2', 3]. A HoldNo
            // repeated within the incoming list is appended once and then replaced by its later
            // copy.
            if (holdDetailResultCollectionVOList.Count > 0)
            {
                //以交易单查询号为基准更新持仓明细信息
                while (repHoldDetailInfoList.Count > 0)
                {
                    HoldDetailResultCollectionVO repHoldDetailVO = repHoldDetailInfoList[0];
                    bool isUpdateData = false;
                    for (int i = 0; i < holdDetailResultCollectionVOList.Count; i++)
                    {
                        if (repHoldDetailVO.HoldNo == holdDetailResultCollectionVOList[i].HoldNo)
                        {
                            holdDetailResultCollectionVOList[i] = repHoldDetailVO;
                            isUpdateData = true;
                            break;
                        }
                    }
                    if (!isUpdateData)
                    {
                        holdDetailResultCollectionVOList.Add(repHoldDetailVO);
                    }
                    // Rows are consumed from the front, so the incoming list, which is the
                    // response's own collection, is empty when the merge ends.
                    repHoldDetailInfoList.RemoveAt(0);
                }
            }
            else
            {
                if (repHoldDetailInfoList.Count > 0)
                {
                    // With an empty cache, the incoming list object becomes the cache itself
                    // without being copied.
                    holdDetailResultCollectionVOList = repHoldDetailInfoList;
                }
                else
                {
                    return null;
                }
            }

            // The write-back matters when the cache was empty and the list object changed; in the
            // merge case it stores the same reference again.
            userData.HtDataInfo[EUserDataName.HoldDetailData.ToString()] = holdDetailResultCollectionVOList;

            return holdDetailResultCollectionVOList;
        }

        /// <summary>
        /// 如果第一次查询不到，尝试再查几次(异步方式)
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件VO</param>
        /// <param name="callback">回调函数</param>
        public void TryQueryHoldDetailByAsync(HoldDetailQueryConditionVO holdDetailQueryConditionVO, WaitCallback callback)
        {
            if (holdDetailQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数holdDetailQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数callback值为null");
                return;
            }

            WaitCallStateVO wCallStateVO = new WaitCallStateVO();
            wCallStateVO.RequestCondition = holdDetailQueryConditionVO;
            wCallStateVO.CallBack = callback;

            // Runs the retrying variant, which may sleep on the pool thread for several seconds
            // before the callback fires.
            WaitCallback waitCB = new WaitCallback(this.TryQueryHoldDetailInfoState);
            ThreadPool.QueueUserWorkItem(waitCB, wCallStateVO);
        }

        /// <summary>
        /// 使用线程池进行尝试查询持仓明细的主体方法
        /// </summary>
        /// <param name="o">传入参数(与方法TryQueryHoldDetailByAsync的入参对应)</param>      
        private void TryQueryHoldDetailInfoState(object o)
        {
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询持仓明细出错，参数o值为null");
                return;
            }

            try
            {
                WaitCallStateVO wCallStateVO = (WaitCallStateVO)o;
                HoldDetailQueryConditionVO holdDetailQueryConditionVO = (HoldDetailQueryConditionVO)wCallStateVO.RequestCondition;
                List<HoldDetailResultCollectionVO> holdDetailResultCollectionVOList = this.TryQueryHoldDetailInfo(holdDetailQueryConditionVO);
                // Unlike the plain async query, this callback gets a copy of the cache even when
                // the server call failed, because the retry method then merges a null list.
                wCallStateVO.CallBack.Invoke(holdDetailResultCollectionVOList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 尝试持仓明细查询统一方法(如果第一次查询不到，尝试再查几次)
        /// </summary>
        /// <param name="holdDetailQueryConditionVO">持仓明细查询条件VO</param>
        /// <returns>返回结果：结果包内的持仓明细结果集</returns>
        private List<HoldDetailResultCollectionVO> TryQueryHoldDetailInfo(HoldDetailQueryConditionVO holdDetailQueryConditionVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户信息为空");
                return null;
            }

            UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，用户数据为空");
                return null;
            }

            // The request, including its update time, is built once and resent unchanged on each
            // attempt.
            HoldDetailQueryRequestVO holdDetailQueryRequestVO = new HoldDetailQueryRequestVO();
            holdDetailQueryRequestVO.UserID = userInfoVO.UserID;
            holdDetailQueryRequestVO.CommodityID = holdDetailQueryConditionVO.CommodityID;
            holdDetailQueryRequestVO.UpdateTime = userDataVO.HoldDetailUpdateTime;

            holdDetailQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            List<HoldDetailResultCollectionVO> holdDetailResultCollectionVOList = null;
            int i = 0;
            // Up to four requests are made. Only a valid but empty result causes a retry, after a
            // one-second sleep, and the sleep also follows the fourth empty answer. Example:
            // empty, empty, then three rows gives three requests, two sleeps and a merge of the
            // three rows.
            while (i < 4) //查询4次
            {
                HoldDetailResponseVO holdDetailResponseVO = (HoldDetailResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(holdDetailQueryRequestVO);

                // A missing response, result list or collection, or a negative RetCode, ends the
                // loop at once with nothing to merge.
                if (holdDetailResponseVO == null || holdDetailResponseVO.ResultList == null || holdDetailResponseVO.ResultList.ResultCollection == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("持仓明细查询出错，返回包为空");
                    break;
                }

                if (holdDetailResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", holdDetailResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("持仓明细查询出错：{0}({1})", holdDetailResponseVO.Result.RetMessage, holdDetailResponseVO.Result.RetCode.ToString()));
                    break;
                }

                if (holdDetailResponseVO.ResultList.ResultCollection.Count == 0)
                {
                    i++;                    
                    Thread.Sleep(1000);
                    continue;
                }

                // Only a non-empty result advances the stored update time; after four empty
                // answers it is left as it was.
                userDataVO.HoldDetailUpdateTime = holdDetailResponseVO.Result.UpdateTime; //更新时间
                holdDetailResultCollectionVOList = holdDetailResponseVO.ResultList.ResultCollection;
                break;
            }

            // Reached after success, failure or four empty answers alike; with a null list,
            // HandleHoldDetailInfo returns the current cache, and the caller gets a copy of it.
            lock (holdDetailDataLock)
            {
                holdDetailResultCollectionVOList = this.HandleHoldDetailInfo(userDataVO, holdDetailResultCollectionVOList);
                return holdDetailResultCollectionVOList == null ? null : new List<HoldDetailResultCollectionVO>(holdDetailResultCollectionVOList);
            }
        }
    }
}

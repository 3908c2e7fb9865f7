/*
 * Fetches the current user's hold details incrementally and keeps a merged copy in that user's
 * in-memory UserDataVO. Each request carries the HoldDetailUpateTime stored from the last
 * successful response. A successful response updates that time, and its rows are merged into the
 * cached list by HoldNO. After every query the whole cached list is returned, not just the new
 * rows. Single queries come in sync and thread-pool forms, a polling form repeats the request
 * while the returned list is empty, and a static lock guards merging and reading of the cached
 * list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;


namespace ReactService.Service
{
    public class HoldDetailQueryService
    {
        /// <summary>
        /// Static, so one lock is shared by every instance and every user's data; it serializes
        /// merges and reads of the cached list across pool threads.
        /// </summary>
        private static readonly object holdDetailLock = new object();
        /// <summary>
        /// 持仓明细同步查询
        /// </summary>
        /// <returns></returns>
        public List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> QueryHoldDetailBySync()
        {
            try
            {
                return QueryHoldDetailInfo();
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());

                // Failures such as missing user info or user data are logged and returned as an
                // empty list, not the cached list.
                return new List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>();
            }
        }

        /// <summary>
        /// 持仓明细异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryHoldDetailByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                // Validated on the caller's thread before anything is queued.
                throw new System.ArgumentException("持仓明细异步查询出错，参数callback值为null");
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            WaitCallback callBack = new WaitCallback(QueryHoldDetailInfoState);
            ThreadPool.QueueUserWorkItem(callBack, stateVO);
        }

        private void QueryHoldDetailInfoState(Object o)
        {
            if (o == null)
            {
                // Not reached through the public async methods, which always pass a state object.
                throw new Exception("持仓明细异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> HoldDetailListVO = QueryHoldDetailInfo();
                // Calls QueryHoldDetailInfo directly, so if it throws the callback is not called
                // at all; the exception is only logged.
                callState.CallBack(HoldDetailListVO);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询持仓明细信息
        /// </summary>
        /// <returns></returns>
        private List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> QueryHoldDetailInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("持仓明细查询出错，用户信息为空");
            }

            // Holds the update time and the cached list; the query cannot proceed without it.
            VO.UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();

            if (userData == null)
            {
                throw new Exception("持仓明细查询出错，内存中没有用户数据");
            }

            HoldDetailQueryRequestVO queryHoldDetailRequestVO = new HoldDetailQueryRequestVO();
            queryHoldDetailRequestVO.UserID = userInfo.UserID;
            // Sends the time stored from the previous successful response.
            queryHoldDetailRequestVO.UpdateTime = userData.HoldDetailUpateTime;
            queryHoldDetailRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            HoldDetailQueryResponseVO queryHoldDetailResponseVO = (HoldDetailQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(queryHoldDetailRequestVO);

            List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> HoldDetailCollectionVOList = new List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>();

            // On a null response or a negative RetCode only a log line is written; the update time
            // and cache stay as they were, and the existing cache is still returned below.
            if (queryHoldDetailResponseVO == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("持仓明细查询出错，返回包为空");
            }
            else if (queryHoldDetailResponseVO.Result.RetCode < 0)
            {
                queryHoldDetailResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(queryHoldDetailResponseVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("持仓明细查询出错：{0}({1})", queryHoldDetailResponseVO.Result.RetMessage, queryHoldDetailResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // The new time is stored before the merge, so the next request uses it even if the
                // returned list is empty.
                userData.HoldDetailUpateTime = queryHoldDetailResponseVO.Result.UpdateTime;
                SetHoldDetailInfo(userData, queryHoldDetailResponseVO.ResultList.HoldingDetailInfoList);
            }

            // Returns the whole cache, so error paths still return what was held before, or an
            // empty list when nothing was cached.
            HoldDetailCollectionVOList = GetHoldDetailInfo(userData);

            return HoldDetailCollectionVOList;
        }

        /// <summary>
        /// 多次异步查询持仓明细信息
        /// </summary>
        /// <param name="callback"></param>
        public void MuchQueryHoldDetailByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new System.ArgumentException("持仓明细异步查询出错，参数callback值为null");
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            WaitCallback callBack = new WaitCallback(MuchQueryHoldDetailInfoState);
            ThreadPool.QueueUserWorkItem(callBack, stateVO);
        }

        /// <summary>
        /// Any exception from the polling query or from the callback is only logged, and the
        /// callback is not called with a fallback list.
        /// </summary>
        private void MuchQueryHoldDetailInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception("持仓明细异步查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> HoldDetailListVO = MuchQueryHoldDetailInfo();
                callState.CallBack(HoldDetailListVO);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// The setup matches QueryHoldDetailInfo; only the request loop differs.
        /// </summary>
        private List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> MuchQueryHoldDetailInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("持仓明细查询出错，用户信息为空");
            }

            VO.UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();

            if (userData == null)
            {
                throw new Exception("持仓明细查询出错，内存中没有用户数据");
            }

            HoldDetailQueryRequestVO queryHoldDetailRequestVO = new HoldDetailQueryRequestVO();
            queryHoldDetailRequestVO.UserID = userInfo.UserID;
            queryHoldDetailRequestVO.UpdateTime = userData.HoldDetailUpateTime;
            queryHoldDetailRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> HoldDetailCollectionVOList = new List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>();

            // The counter advances only on empty responses. With MuchQueryCount 4 and DelayTime
            // 1000, four empty responses mean four requests and four 1-second sleeps, including
            // one after the last request, before the loop ends.
            for (int i = 0; i < Constans.MuchQueryCount; )
            {
                // The same request object is resent each time, so UpdateTime stays the value read
                // before the loop.
                HoldDetailQueryResponseVO queryHoldDetailResponseVO = (HoldDetailQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(queryHoldDetailRequestVO);

                // A null or error response ends polling at once with a generic log line; unlike
                // the single query, RetMessage is not looked up.
                if ((queryHoldDetailResponseVO == null) || (queryHoldDetailResponseVO.Result.RetCode < 0))
                {
                    ReactMemoryData.GetInstance().ReactLogger.Error("持仓明细查询出错");

                    break;
                }

                if (queryHoldDetailResponseVO.ResultList.HoldingDetailInfoList.Count == 0)
                {
                    // 等待数据
                    i++;
                    Thread.Sleep(Constans.DelayTime);
                }
                else
                {
                    // The first non-empty response updates the time and merges its rows, then
                    // polling stops.
                    userData.HoldDetailUpateTime = queryHoldDetailResponseVO.Result.UpdateTime;
                    SetHoldDetailInfo(userData, queryHoldDetailResponseVO.ResultList.HoldingDetailInfoList);
                    break;
                }
            }

            // After all retries come back empty or an error occurs, the existing cache is returned
            // unchanged.
            HoldDetailCollectionVOList = GetHoldDetailInfo(userData);

            return HoldDetailCollectionVOList;
        }

        /// <summary>
        /// Merges the incoming rows into a copy of the cached list under the lock and stores the
        /// copy back. A list already handed out by GetHoldDetailInfo is therefore not changed by
        /// the merge.
        /// </summary>
        private void SetHoldDetailInfo(VO.UserDataVO userData, List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> repHoldDetailInfoList)
        {
            lock (holdDetailLock)
            {
                List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> HoldDetailList = new List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>();

                // The key is the enum's name as a string, which is a different entry from one
                // keyed by the enum value itself.
                if (userData.HtDataInfo.ContainsKey(Enum.EUserDataName.HoldDetailData.ToString()))
                {
                    List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> cachedList = (List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>)userData.HtDataInfo[Enum.EUserDataName.HoldDetailData.ToString()];
                    // A null cached entry leaves HoldDetailList null, so the merge below is
                    // skipped and the cache stays null.
                    HoldDetailList = (cachedList == null) ? null : new List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>(cachedList);
                }
                else
                {
                    // On first use an empty list is stored, then filled and stored again at the
                    // end.
                    userData.HtDataInfo.Add(Enum.EUserDataName.HoldDetailData.ToString(), HoldDetailList);
                }

                // A null incoming list leaves the cache as it was.
                if ((HoldDetailList != null) && (repHoldDetailInfoList != null))
                {
                    /** 按持仓号更新持仓明细的内容 */
                    for (int i = 0; i < repHoldDetailInfoList.Count; i++)
                    {
                        bool exists = false;
                        // Linear search by HoldNO. Example: cache [1, 2] and response [2', 3] give
                        // [1, 2', 3]; a HoldNO repeated in the response replaces its own earlier
                        // copy, because that copy was appended first.
                        for (int j = 0; j < HoldDetailList.Count; j++)
                        {
                            /* 如果内存中存在持仓号时按持仓号更新整行的内容 */
                            if (repHoldDetailInfoList[i].HoldNO == HoldDetailList[j].HoldNO)
                            {
                                // The whole row is replaced; fields are not merged one by one.
                                HoldDetailList[j] = repHoldDetailInfoList[i];
                                exists = true;
                                break;
                            }
                        }
                        /* 如果不存在，则将此记录增加到持仓列表中 */
                        if (!exists)
                        {
                            HoldDetailList.Add(repHoldDetailInfoList[i]);
                        }
                    }
                    // Stores the merged copy as the new cached list.
                    userData.HtDataInfo[Enum.EUserDataName.HoldDetailData.ToString()] = HoldDetailList;
                }
            }
        }

        /// <summary>
        /// Returns the cached list itself, not a copy, so changes by the caller show through; a later
        /// merge stores a new list. Returns an empty new list if nothing is cached.
        /// </summary>
        private List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> GetHoldDetailInfo(VO.UserDataVO userData)
        {
            // Returned when no entry exists for this user.
            List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> HoldDetailList = new List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>();

            lock (holdDetailLock)
            {
                if (userData.HtDataInfo.ContainsKey(Enum.EUserDataName.HoldDetailData.ToString()))
                {
                    // If the stored entry is null, null is returned here rather than an empty
                    // list.
                    HoldDetailList = (List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO>)userData.HtDataInfo[Enum.EUserDataName.HoldDetailData.ToString()];
                }
            }

            return HoldDetailList;
        }

        /// <summary>
        /// 返回持仓明细视图信息
        /// </summary>
        /// <returns></returns>
        public List<ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.HoldDetailCollectionVO> GetHoldDetailViewInfo()
        {
            // Reads only the cache and sends no request; unlike QueryHoldDetailBySync, a missing
            // UserDataVO throws to the caller here.
            VO.UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();

            if (userData == null)
            {
                throw new Exception("持仓明细查询出错，内存中没有用户数据");
            }

            return GetHoldDetailInfo(userData);
        }
    }
}

/*
 * Fetches the current user's position details from the quote server and keeps them merged in a
 * cached list, stored in that user's UserDataVO under the HoldDetailData text key. The single
 * query and the retrying query both build a request from the current user info and the stored
 * update time. They merge any returned rows by HoldNO through SetHoldDetailInfo, then return a
 * copy of the whole cache from GetHoldDetailInfo, so callers still see earlier rows when a request
 * fails. The async variants run on the thread pool and pass the resulting list to the caller's
 * WaitCallback. A static lock shared by all instances guards the merge and the copy.
 */
using System;
using System.Collections.Generic;
using SYSCommon.Library;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using System.Threading;
using SYSCommon.VO.CommonVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 持仓明细查询数据处理类
    /// </summary>
    public class HoldDetailQueryService
    {
        /// <summary>
        /// Static, so merges and copies made through different instances of this class exclude each
        /// other; it guards only SetHoldDetailInfo and GetHoldDetailInfo.
        /// </summary>
        private static readonly object holdDetailListLock = new object();

        /// <summary>
        /// 同步查询持仓明细信息
        /// </summary>
        public List<HoldDetailCollectionVO> QueryHoldDetailBySync()
        {
            // Any failure, including missing user info or user data, is logged by its message only
            // and turned into an empty list, so a caller cannot tell an error from an empty cache.
            try
            {
                List<HoldDetailCollectionVO> list = this.QueryHoldDetailInfo();
                return list;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new List<HoldDetailCollectionVO>();
            }
        }

        /// <summary>
        /// 异步查询持仓明细信息
        /// </summary>
        /// <param name="callback">处理返回包的回调函数</param>
        public void QueryHoldDetailByAsync(WaitCallback callback)
        {
            // Checked before queuing, so a bad argument throws to the caller rather than on a pool
            // thread.
            if (callback == null)
                throw new ArgumentException("持仓明细异步查询出错，参数callback值为null");

            // The state object carries the callback to QueryHoldDetailInfoState, which receives it
            // as a plain object.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            //启动异步线程，查询持仓明细信息
            WaitCallback waitCallback = (new WaitCallback(this.QueryHoldDetailInfoState));
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 持仓明细异步查询线程
        /// </summary>
        /// <param name="o">线程传递参数</param>
        private void QueryHoldDetailInfoState(object o)
        {
            // QueryHoldDetailByAsync queues a newly created state object, so this guard, which
            // lies outside the try, is not caught here.
            if (o == null)
                throw new Exception("持仓明细异步查询出错，参数为空");

            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // QueryHoldDetailBySync already turns query failures into an empty list, so the
                // callback gets a list either way; the catch below logs exceptions from the cast
                // or from the callback itself.
                List<HoldDetailCollectionVO> rspHoldDetailData = QueryHoldDetailBySync();

                stateVO.CallBack(rspHoldDetailData);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }

        }

        /// <summary>
        /// 查询持仓明细方法
        /// </summary>
        private List<HoldDetailCollectionVO> QueryHoldDetailInfo()
        {
            // Both lookups throw instead of returning, so the sync wrapper logs them and no
            // request is sent.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
                throw new Exception("持仓明细查询出错，用户信息为空");

            QuoteService.VO.UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
                throw new Exception("持仓明细查询出错，内存中没有用户数据");

            HoldDetailQueryRequestVO reqVO = new HoldDetailQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            // Sends the update time saved from the last successful response; a failed response
            // leaves it unchanged, so the next request repeats the same time.
            reqVO.UpdateTime = userData.HoldDetailUpateTime;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The reply comes back from the call itself, so this thread waits for it; it is cast
            // to the hold-detail response type.
            HoldDetailQueryResponseVO holdDetailRepVO = (HoldDetailQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);
            List<HoldDetailCollectionVO> rspHoldDetailInfoList = new List<HoldDetailCollectionVO>();

            if (holdDetailRepVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("持仓明细查询出错，返回包为空");
            }
            else if (holdDetailRepVO.Result.RetCode < 0)
            {
                // A negative code marks failure; the message is replaced with the text
                // SysErrorCode gives for that code, then logged, and the cache is left as it was.
                holdDetailRepVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(holdDetailRepVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("持仓明细查询出错：{0}({1})", holdDetailRepVO.Result.RetMessage, holdDetailRepVO.Result.RetCode.ToString()));
            }
            else
            {
                // Only a successful reply advances the stored time and touches the cache; a null
                // row list is tolerated by SetHoldDetailInfo.
                userData.HoldDetailUpateTime = holdDetailRepVO.Result.UpdateTime;
                this.SetHoldDetailInfo(userData, holdDetailRepVO.ResultList.HoldingDetailInfoList);
            }
            // Runs on success and failure alike, returning a copy of whatever is cached.
            rspHoldDetailInfoList = this.GetHoldDetailInfo(userData);
            return rspHoldDetailInfoList;
        }

        /// <summary>
        /// 异步多次查询持仓明细信息
        /// </summary>
        public void MuchQueryHoldDetailByAsync(WaitCallback callback)
        {
            if (callback == null)
                throw new ArgumentException("持仓明细异步查询出错，参数callback值为null");

            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            //启动异步线程，查询持仓明细信息
            WaitCallback waitCallback = (new WaitCallback(this.MuchQueryHoldDetailInfoState));
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 异步多次查询持仓明细线程
        /// </summary>
        private void MuchQueryHoldDetailInfoState(object o)
        {
            if (o == null)
                throw new Exception("持仓明细异步查询出错，参数为空");
            try
            {
                // Unlike the single-query path, the query is not wrapped by a sync method, so its
                // failures are caught just below and replaced by an empty list before the callback
                // runs.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                List<HoldDetailCollectionVO> rspHoldDetailData;
                try
                {
                    rspHoldDetailData = this.MuchQueryHoldDetailInfo();
                }
                catch (Exception queryEx)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error(queryEx.Message.ToString());
                    rspHoldDetailData = new List<HoldDetailCollectionVO>();
                }

                // The outer catch only logs, so an exception thrown by the callback goes no
                // further.
                stateVO.CallBack(rspHoldDetailData);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }

        }

        /// <summary>
        /// 查询持仓明细方法
        /// </summary>
        private List<HoldDetailCollectionVO> MuchQueryHoldDetailInfo()
        {
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
                throw new Exception("持仓明细查询出错，用户信息为空");

            QuoteService.VO.UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
                throw new Exception("持仓明细查询出错，内存中没有用户数据");

            HoldDetailQueryRequestVO reqVO = new HoldDetailQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.UpdateTime = userData.HoldDetailUpateTime;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            List<HoldDetailCollectionVO> rspHoldDetailInfoList = new List<HoldDetailCollectionVO>();

            // Allows up to four attempts. An empty row list uses one attempt and waits one second,
            // the first non-empty reply is merged and ends the loop, and a null or failed reply
            // ends it at once. Four empty replies mean about four seconds of sleeping before the
            // cache copy is returned.
            int i = 0;
            while (i < 4)
            {
                // The same request object, carrying the same update time, is resent on every
                // attempt.
                HoldDetailQueryResponseVO holdDetailRepVO = (HoldDetailQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);
                if (holdDetailRepVO == null || holdDetailRepVO.Result.RetCode < 0)
                {
                    QuoteService.QuoteMemoryData.GetInstance().QuoteLogger.Error("持仓明细查询出错");
                    break;
                }
                if (holdDetailRepVO.ResultList.HoldingDetailInfoList.Count == 0)
                {
                    i++;
                    Thread.Sleep(1000);
                }
                else
                {
                    userData.HoldDetailUpateTime = holdDetailRepVO.Result.UpdateTime;
                    this.SetHoldDetailInfo(userData, holdDetailRepVO.ResultList.HoldingDetailInfoList);
                    break;
                }
                
            }
            rspHoldDetailInfoList = this.GetHoldDetailInfo(userData);
            return rspHoldDetailInfoList;
        }

        /// <summary>
        /// 持仓明细缓存赋值
        /// </summary>
        /// <param name="userData">内存用户数据</param>
        /// <param name="repHoldDetailInfoList">持仓明细返回包</param>
        private void SetHoldDetailInfo(QuoteService.VO.UserDataVO userData, List<HoldDetailCollectionVO> repHoldDetailInfoList)
        {
            // Held for the whole merge, so GetHoldDetailInfo never copies a half-merged list.
            lock (holdDetailListLock)
            {
            List<HoldDetailCollectionVO> holdDetailList = new List<HoldDetailCollectionVO>();

            // When no list is stored yet, the new empty list is stored first and then filled in
            // place; the table holds that same reference, so the filling shows up in the cache.
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.HoldDetailData.ToString()))
            {
                holdDetailList = (List<HoldDetailCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.HoldDetailData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.HoldDetailData.ToString(), holdDetailList);
            }
            // A stored null entry or a null response list leaves the cache unchanged.
            if (holdDetailList != null && repHoldDetailInfoList != null)
            {
                // Each returned row either replaces, in place, the cached row with the same HoldNO
                // or is appended, and nothing is removed. Example: cache [A, B] merged with [B',
                // C] gives [A, B', C]. With n cached and m returned rows this takes up to n times
                // m comparisons.
                for (int i = 0; i < repHoldDetailInfoList.Count; i++)
                {
                    bool isExist = false;
                    for (int j = 0; j < holdDetailList.Count; j++)
                    {
                        if (repHoldDetailInfoList[i].HoldNO == holdDetailList[j].HoldNO)
                        {
                            holdDetailList[j] = repHoldDetailInfoList[i];
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        holdDetailList.Add(repHoldDetailInfoList[i]);
                    }
                }
            }
            }
        }

        /// <summary>
        /// 从内存中获取持仓明细信息
        /// </summary>
        private List<HoldDetailCollectionVO> GetHoldDetailInfo(QuoteService.VO.UserDataVO userData)
        {
            // Starts empty, so a user with no stored hold details gets an empty list, not null.
            List<HoldDetailCollectionVO> holdDetailList = new List<HoldDetailCollectionVO>();
            lock (holdDetailListLock)
            {
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.HoldDetailData.ToString()))
            {
                // Shallow copy: the list is new but the row objects are shared with the cache, so
                // callers can iterate it while later merges change the cached list.
                holdDetailList = new List<HoldDetailCollectionVO>((List<HoldDetailCollectionVO>)userData.HtDataInfo[QuoteService.Enum.EUserDataName.HoldDetailData.ToString()]);
            }
            }

            return holdDetailList;
        }

        /// <summary>
        /// 获取持仓明细查询数据
        /// </summary>
        /// <returns>持仓明细信息</returns>
        public List<HoldDetailCollectionVO> GetHoldDetailViewInfo()
        {
            // Reads only the cache and sends no request; it throws rather than returning empty
            // when no user data exists.
            QuoteService.VO.UserDataVO userData = QuoteMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
                throw new Exception("持仓明细查询出错，内存中没有用户数据");

            return this.GetHoldDetailInfo(userData);
        }
    }
}

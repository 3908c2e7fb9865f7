/*
 * Fetches quote data for one commodity from the quote server, either synchronously or on a
 * thread-pool thread. Both paths run QueryCommDataInfo, which builds a request from the logged-in
 * user's ID and session plus the condition's CommodityID. It returns the response's list, or an
 * empty list when the reply is null or carries a negative RetCode. The async path carries the
 * condition and callback in a WaitCallStateVO and stores the results, keyed by CommodityID, in the
 * shared collection through CommDataCollectionHandle before calling the callback. If the query,
 * the caching step or a cast fails before that call, the callback still receives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using QuoteService.VO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using SYSCommon.Library;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
namespace QuoteService.Service
{
    /// <summary>
    /// 行情信息查询服务类
    /// </summary>
    public class CommDataQueryService
    {
        #region "行情信息同步查询"
        /// <summary>
        /// 行情信息同步查询
        /// </summary>
        /// <param name="commDataQueryConditionVO">参数VO</param>
        public List<CommDataCollectionVO> QueryCommDataBySync(CommDataQueryConditionVO commDataQueryConditionVO)
        {
            // Thrown outside the try block, so it reaches the caller rather than being logged.
            if (commDataQueryConditionVO == null)
            {
                throw new ArgumentException("行情信息同步查询出错，参数commDataQueryConditionVO值为null");
            }
            try
            {
                // Exceptions from the query, such as a missing user or login, are logged and
                // turned into the empty list below, so callers cannot tell a failure from no data.
                List<CommDataCollectionVO> commDataRespVOList = QueryCommDataInfo(commDataQueryConditionVO);
                return commDataRespVOList;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
            // Reached only after the catch has logged an exception.
            return new List<CommDataCollectionVO>();
        }
        #endregion

        #region "行情信息异步查询"
        /// <summary>
        /// 行情信息异步查询
        /// </summary>
        ///<param name="commDataQueryConditionVO">请求报文参数VO</param>
        ///<param name="callback">查询或返回查询后的逻辑处理</param>
        public void QueryCommDataByAsync(CommDataQueryConditionVO commDataQueryConditionVO, WaitCallback callback)
        {
            // Both checks run on the caller's thread before anything is queued, so bad arguments
            // surface as ArgumentException to the caller.
            if (commDataQueryConditionVO == null)
            {
                throw new ArgumentException("行情信息异步查询出错，参数commDataQueryConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("行情信息异步查询出错，参数callback值为null");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = commDataQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            WaitCallback queueCallBack = new WaitCallback(QueryCommDataInfoState);
            // Returns at once; the callback runs later on a pool thread, so it must not assume it
            // is on the caller's thread.
            ThreadPool.QueueUserWorkItem(queueCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 行情信息异步查询线程处理
        /// </summary>
        /// <param name="o">参数状态集合</param>
        private void QueryCommDataInfoState(Object o)
        {
            if (o == null)
            {
                // Raised on a pool thread outside the try block, so it is not caught here.
                throw new Exception("行情信息异步查询出错,参数为空");
            }
            // Set just before the callback runs, so a callback that throws is not called a second
            // time from the catch with an empty list.
            bool callbackInvoked = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // If RequestCondition holds some other type, this cast throws; the catch logs it
                // and the callback gets an empty list.
                CommDataQueryConditionVO commDataQueryConditionVO = (CommDataQueryConditionVO)waitCallStateVO.RequestCondition;
                List<CommDataCollectionVO> commDataRespVOList = QueryCommDataInfo(commDataQueryConditionVO);
                // A null list skips the collection update but is still handed to the callback.
                if (commDataRespVOList != null)
                {
                    Dictionary<string, CommDataCollectionVO> commDataDic = new Dictionary<string, CommDataCollectionVO>();
                    for (int i = 0; i < commDataRespVOList.Count; i++)
                    {
                        CommDataCollectionVO commDataVO = commDataRespVOList[i];
                        // A duplicate or null CommodityID makes Add throw; the catch then logs it
                        // and the callback receives an empty list instead.
                        commDataDic.Add(commDataVO.CommodityID, commDataVO);
                    }
                    // Quotes are stored in the shared collection before the callback sees the
                    // list.
                    Handle.CommDataCollectionHandle.CommDataCollectionAdd(commDataDic);
                }
                callbackInvoked = true;
                waitCallStateVO.CallBack(commDataRespVOList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // Uses "as" rather than a cast because the failure may have come from the cast
                // above.
                WaitCallStateVO failedStateVO = o as WaitCallStateVO;
                if (!callbackInvoked && failedStateVO != null && failedStateVO.CallBack != null)
                {
                    // Kept in its own try so an exception from the fallback callback is logged
                    // instead of escaping the pool thread.
                    try
                    {
                        failedStateVO.CallBack(new List<CommDataCollectionVO>());
                    }
                    catch (Exception callbackEx)
                    {
                        QuoteMemoryData.GetInstance().QuoteLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }
        #endregion

        #region "行情信息查询处理"
        /// <summary>
        /// 行情信息查询处理
        /// </summary>
        /// <param name="commDataReqVO">行情信息请求报文参数</param>
        private List<CommDataCollectionVO> QueryCommDataInfo(CommDataQueryConditionVO commDataReqVO)
        {
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                throw new Exception("行情信息查询出错，用户信息为空");
            }
            //实例化请求报文VO
            CommDataQueryRequestVO commDataReqReqVO = new CommDataQueryRequestVO();
            //已经与交易服务器建立了连接，直接设置用户名和对应得服务器中的SessionID
            commDataReqReqVO.UserID = curUserInfoVO.UserID;
            // Only CommodityID is taken from the condition; the session comes from the logged-in
            // user.
            commDataReqReqVO.CommodityID = commDataReqVO.CommodityID;
            // UserLogoedInfo is not null-checked; a missing login raises an exception that both
            // callers catch and log.
            commDataReqReqVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;
            //获取行情信息查询响应报文VO
            CommDataQueryResponseVO commDataRespVO = (CommDataQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(commDataReqReqVO);
            //判断请求操作结果
            List<CommDataCollectionVO> commDataList = new List<CommDataCollectionVO>();
            // The list stays empty for a null reply or an error code, so only the success branch
            // yields data.
            if (commDataRespVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("行情信息查询出错：返回包为空");
            }
            else if (commDataRespVO.RetCode < 0)
            {
                // RetMessage is replaced by text looked up from the code's string form. For
                // example, a RetCode of -3 is looked up as "-3", and the new text is written into
                // the log line.
                commDataRespVO.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(commDataRespVO.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error("行情信息查询出错："+commDataRespVO.RetMessage+"(" + commDataRespVO.RetCode.ToString() + ")");
            }
            else
            {
                //获取行情信息响应结果集
                commDataList = commDataRespVO.ResultList.CommDataList;
            }
            // May be null if the response's CommDataList was null; the async path passes that null
            // on to the callback.
            return commDataList;
        }
        #endregion
    }
}

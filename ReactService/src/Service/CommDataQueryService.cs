/*
 * Fetches quote (行情) data for one commodity condition from the server over ReactMemoryData's
 * default communicate channel, either blocking or on the thread pool. Both entry points go through
 * QueryCommDataInfo, which builds the request from the current user's ID and session plus the
 * condition's CommodityID. The sync path turns any exception into a logged empty list. The async
 * path also pushes the results, keyed by CommodityID, into CommDataCollectionHandle before it
 * hands the list to the caller's WaitCallback, and it falls back to an empty list if anything
 * before the callback fails.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

using ReactService.VO;

namespace ReactService.Service
{
    #region 行情信息周边服务类

    public class CommDataQueryService
    {
        #region 同步查询行情信息

        /// <summary>
        /// 同步查询行情信息
        /// </summary>
        /// <param name="commDataQueryConditionVO">行情信息查询条件VO</param>
        public List<CommDataCollectionVO> QueryCommDataBySync(CommDataQueryConditionVO commDataQueryConditionVO)
        {
            // Argument errors are thrown to the caller outside the try, while failures during the
            // query itself are only logged.
            if (commDataQueryConditionVO == null)
            {
                throw new ArgumentException("行情信息同步查询出错，参数commDataQueryConditionVO值为null");
            }

            try
            {
                List<CommDataCollectionVO> result = this.QueryCommDataInfo(commDataQueryConditionVO);
                return result;
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());

                // Callers cannot tell a failure from a truly empty result, because both come back
                // as an empty list.
                return new List<CommDataCollectionVO>();
            }
        }
        #endregion

        #region 异步查询行情信息

        /// <summary>
        /// 异步查询行情信息
        /// </summary>
        /// <param name="commDataQueryConditionVO">行情信息查询条件VO</param>
        /// <param name="callback">异步查询回调公用方法</param>
        public void QueryCommDataByAsync(CommDataQueryConditionVO commDataQueryConditionVO, WaitCallback callback)
        {
            if (commDataQueryConditionVO == null)
            {
                throw new ArgumentException("行情信息异步查询出错，参数commDataQueryConditionVO值为null");
            }

            if (callback == null)
            {
                throw new ArgumentException("行情信息异步查询出错，参数callback值为null");
            }

            // The condition and the callback travel together in one WaitCallStateVO, the single
            // state object ThreadPool passes to QueryCommDataInfoState.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = commDataQueryConditionVO;
            state.CallBack = callback;

            WaitCallback waitCallBack = new WaitCallback(this.QueryCommDataInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBack, state);
        }

        /// <summary>
        /// 异步查询行情信息
        /// </summary>
        /// <param name="o">状态VO</param>
        private void QueryCommDataInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("行情信息异步查询出错,参数为空");
            }

            bool callbackInvoked = false;
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                CommDataQueryConditionVO commDataQueryConditionVO = (CommDataQueryConditionVO)state.RequestCondition;

                List<CommDataCollectionVO> result = this.QueryCommDataInfo(commDataQueryConditionVO);
                // If the server list is null, the cache update is skipped and the callback
                // receives that null.
                if (result != null)
                {
                    Dictionary<string, CommDataCollectionVO> htResult = new Dictionary<string, CommDataCollectionVO>();
                    for (int i = 0; i < result.Count; i++)
                    {
                        CommDataCollectionVO commDataMemberDo = result[i];

                        // Dictionary.Add throws on a duplicate or null CommodityID. The whole
                        // cache update is then skipped, the error is logged and the callback
                        // gets an empty list.
                        htResult.Add(commDataMemberDo.CommodityID, commDataMemberDo);
                    }

                    Handle.CommDataCollectionHandle.CommDataCollectionAdd(htResult);
                }
                
                // The flag is raised before the call, so an exception thrown by the callback
                // itself is logged without calling it a second time with an empty list.
                callbackInvoked = true;
                state.CallBack(result);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());
                // The state is re-read with 'as' because the failure may have been the cast
                // itself. In that case no callback can be reached and the error is only logged.
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!callbackInvoked && failedState != null && failedState.CallBack != null)
                {
                    try
                    {
                        failedState.CallBack(new List<CommDataCollectionVO>());
                    }
                    catch (Exception callbackEx)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }
        #endregion       

        #region 执行查询行情信息方法

        /// <summary>
        /// 执行查询行情信息方法
        /// </summary>
        /// <param name="commDataReqVO">行情信息查询条件VO</param>
        private List<CommDataCollectionVO> QueryCommDataInfo(CommDataQueryConditionVO commDataReqVO)
        {
            // Without a logged-in user there is no ID or session to send, so this throws and the
            // public wrappers log it.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("行情信息查询出错，用户信息为空");
            }

            CommDataQueryRequestVO request = new CommDataQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = commDataReqVO.CommodityID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The cast expects a CommDataQueryResponseVO back. A reply of another type throws
            // InvalidCastException into the caller's catch block.
            CommDataQueryResponseVO response = (CommDataQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(request);
            List<CommDataCollectionVO> result = new List<CommDataCollectionVO>();
            if (response == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("行情信息查询出错：返回包为空");

                return result;
            }

            // Negative return codes are failures, and zero or positive ones count as success. For
            // a failure the code's string form, for example "-1", is passed to SysErrorCode; the
            // message it returns is written into RetMessage and logged, and the caller gets an
            // empty list.
            if (response.RetCode < 0)
            {
                response.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("行情信息查询出错：{0}({1})", response.RetMessage, response.RetCode.ToString()));

                return result;
            }

            result = response.ResultList.CommDataList;

            return result;
        }
        #endregion
    }
    #endregion
}

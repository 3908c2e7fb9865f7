/*
 * Fetches commodity information from the server for the current user, either synchronously or on a
 * thread-pool thread. Both paths go through QueryCommodityInfo, which sends a request carrying the
 * user ID, session ID and requested CommodityID and returns the server's commodity list as is.
 * Before handing the list to the caller's callback, the asynchronous path also caches the result
 * by CommodityID through CommodityCollectionHandle. If the query or the caching fails, that
 * callback still gets an empty list.
 */
namespace ReactService.Service
{
    using ReactProtocol.Zenvovel.VO.ReactRequestVO;
    using ReactProtocol.Zenvovel.VO.ReactResponseVO;
    using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
    using ReactService.Handle;
    using ReactService.VO;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public class CommodityInfoQueryService
    {
        /// <summary>
        /// Errors inside the query are logged and answered with an empty list; only a null
        /// condition throws to the caller.
        /// </summary>
        public List<CommodityCollectionVO> QueryCommodityBySync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                throw new ArgumentException("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
            }
            try
            {
                return this.QueryCommodityInfo(commodityInfoQueryConditionVO);
            }
            catch (Exception exception)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(exception.Message.ToString());
                return new List<CommodityCollectionVO>();
            }
        }

        /// <summary>
        /// Packs the condition and callback into one WaitCallStateVO because a WaitCallback takes a
        /// single object; the method returns as soon as the work item is queued.
        /// </summary>
        public void QueryCommodityByAsync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO, WaitCallback callback)
        {
            if (commodityInfoQueryConditionVO == null)
            {
                throw new ArgumentException("商品信息异步查询出错，参数commodityInfoQueryConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("商品信息异步查询出错，参数callback值为null");
            }
            SYSCommon.VO.CommonVO.WaitCallStateVO state = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            state.RequestCondition = commodityInfoQueryConditionVO;
            state.CallBack = callback;
            WaitCallback callBack = new WaitCallback(this.QueryCommodityInfoState);
            ThreadPool.QueueUserWorkItem(callBack, state);
        }

        private void QueryCommodityInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("商品信息异步查询出错，参数为空");
            }
            // Set just before the callback runs. An exception thrown by the callback itself is
            // then logged, but the catch block does not call the callback a second time with an
            // empty list.
            bool callbackInvoked = false;
            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO state = (SYSCommon.VO.CommonVO.WaitCallStateVO) o;
                CommodityInfoQueryConditionVO requestCondition = (CommodityInfoQueryConditionVO) state.RequestCondition;
                List<CommodityCollectionVO> list = this.QueryCommodityInfo(requestCondition);
                if (list != null)
                {
                    Dictionary<string, CommodityCollectionVO> commodityCollectionDictionary = new Dictionary<string, CommodityCollectionVO>();
                    // Dictionary.Add throws on a repeated CommodityID; the catch below then logs
                    // it, and the caller's callback gets an empty list.
                    for (int i = 0; i < list.Count; i++)
                    {
                        CommodityCollectionVO commodity = list[i];
                        commodityCollectionDictionary.Add(commodity.CommodityID, commodity);
                    }
                    CommodityCollectionHandle.CommodityCollectionAdd(commodityCollectionDictionary);
                }
                callbackInvoked = true;
                state.CallBack(list);
            }
            catch (Exception exception)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(exception.Message.ToString());
                // Uses as rather than a cast, since the failure may have come from o not being a
                // WaitCallStateVO, in which case no callback can be reached.
                SYSCommon.VO.CommonVO.WaitCallStateVO failedState = o as SYSCommon.VO.CommonVO.WaitCallStateVO;
                if (!callbackInvoked && failedState != null && failedState.CallBack != null)
                {
                    try
                    {
                        failedState.CallBack(new List<CommodityCollectionVO>());
                    }
                    catch (Exception callbackEx)
                    {
                        ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// A failed request yields an empty list, but a successful one returns CommodityList
        /// directly, which may be null. A null list skips caching and reaches the callback as null.
        /// </summary>
        private List<CommodityCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO CommodityInfoReqVO)
        {
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("商品信息查询出错，用户信息为空");
            }
            CommodityQueryRequestVO commodityQueryReqVO = new CommodityQueryRequestVO();
            commodityQueryReqVO.UserID = userInfoVO.UserID;
            commodityQueryReqVO.CommodityID = CommodityInfoReqVO.CommodityID;
            commodityQueryReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            CommodityQueryResponseVO responseVO = (CommodityQueryResponseVO) ReactService.ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(commodityQueryReqVO);
            List<CommodityCollectionVO> list = new List<CommodityCollectionVO>();
            if (responseVO == null)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("商品信息查询出错：返回包为空");
                return list;
            }
            // The error code is read from the nested Result object, and its RetMessage is replaced
            // with the text SysErrorCode gives for that code before logging.
            if (responseVO.Result.RetCode < 0L)
            {
                responseVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("商品信息查询错误：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                return list;
            }
            return responseVO.ResultList.CommodityList;
        }
    }
}

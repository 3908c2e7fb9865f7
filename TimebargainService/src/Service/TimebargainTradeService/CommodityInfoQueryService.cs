/*
 * Looks up trading information for a single commodity, either on the calling thread or on a
 * thread-pool thread that hands the result to a caller-supplied callback. Both entry points check
 * their inputs and then run the same private query. That query builds a request from the current
 * user's ID and session plus the requested commodity ID, sends it over the "TimebargainTrader"
 * channel and unwraps the response's result collection. Failures are logged through the
 * TimebargainMemoryData singleton rather than thrown.
 */
using System;
using System.Collections.Generic;
using TimebargainProtocol.Zenvovel;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System.Threading;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainService.VO.TimebargainTradeVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 商品信息查询
    /// </summary>
    public class CommodityInfoQueryService
    {
        /// <summary>
        /// 商品信息-同步
        /// </summary>
        /// <param name="commodityInfoQueryConditionVO">请求信息</param>
        /// <returns>返回商品信息结果</returns>
        public List<CommodityResultCollectionVO> QueryCommodityInfoBySync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            // A null condition is logged and answered with null, and no request is sent.
            if (null == commodityInfoQueryConditionVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
                return null;
            }

            // Any exception from the query is logged by message only and becomes null, so null
            // here covers both a bad argument and a thrown error.
            try
            {
                return QueryCommodityInfo(commodityInfoQueryConditionVO);
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 商品信息-异步
        /// </summary>
        /// <param name="commodityInfoQueryConditionVO">请求信息</param>
        /// <param name="callback">查询完毕后的回调函数</param>
        public void QueryCommodityInfoByAsync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO, WaitCallback callback)
        {
            // Both checks run before anything is queued, so a missing condition or callback means
            // the callback is never called.
            if (null == commodityInfoQueryConditionVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息异步查询出错，参数commodityInfoQueryConditionVO值为null");
                return;
            }

            if (null == callback)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息异步查询出错，参数callback值为null");
                return;
            }

            // QueueUserWorkItem passes a single state object, so the condition and the callback
            // travel together in it to the pool thread.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = commodityInfoQueryConditionVO;
            stateVO.CallBack = callback;

            WaitCallback query = new WaitCallback(QueryCommodityInfoState);
            // Returns at once; the query and then the callback run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(query, stateVO);
        }

        /// <summary>
        /// 商品信息-异步
        /// </summary>
        /// <param name="o">WaitCallStateVO类型对象</param>
        private void QueryCommodityInfoState(object o)
        {
            // In the shown code this method is only queued by QueryCommodityInfoByAsync, which
            // always passes a WaitCallStateVO.
            if (null == o)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息异步查询出错，参数o值为null");
                return;
            }

            // If the cast or the query throws, the error is only logged and the callback is never
            // called.
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                CommodityInfoQueryConditionVO commodityInfoReqVO = (CommodityInfoQueryConditionVO)stateVO.RequestCondition;

                List<CommodityResultCollectionVO> results = QueryCommodityInfo(commodityInfoReqVO);
                // The callback receives the list as an object, and it may be null or empty, as
                // QueryCommodityInfo decides.
                stateVO.CallBack(results);
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
            }
        }

        /// <summary>
        /// 商品信息
        /// </summary>
        /// <param name="commodityInfoReqVO">查询条件</param>
        /// <returns>返回商品信息结果</returns>
        private List<CommodityResultCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO commodityInfoReqVO)
        {
            // The request needs the logged-in user's ID and session ID; without a current user
            // nothing is sent.
            UserInfoVO userVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息查询出错，用户信息为空");
                return null;
            }

            CommodityQueryRequestVO commodityInfoReqeustVO = new CommodityQueryRequestVO();
            commodityInfoReqeustVO.UserID = userVO.UserID;
            commodityInfoReqeustVO.CommodityID = commodityInfoReqVO.CommodityID;
            // UserLogoedInfo is read without a check; if it is null this throws, and each caller's
            // catch logs it.
            commodityInfoReqeustVO.SessionID = userVO.UserLogoedInfo.SessionID;

            // A blocking call over the channel named "TimebargainTrader"; the cast expects a
            // CommodityQueryResponseVO.
            CommodityQueryResponseVO commodityInfoRes = (CommodityQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(commodityInfoReqeustVO);

            // Once a request has gone out, failures return this empty list instead of null.
            List<CommodityResultCollectionVO> list = new List<CommodityResultCollectionVO>();
            if (null == commodityInfoRes || null == commodityInfoRes.ResultList)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品信息查询出错：返回包为空");
                return list;
            }

            // Only a negative RetCode counts as an error: -1 logs and returns the empty list,
            // while 0 or any positive code goes on to read the results.
            if (0 > commodityInfoRes.Result.RetCode)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(commodityInfoRes.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("商品信息查询错误：{0}({1})", commodityInfoRes.Result.RetMessage, commodityInfoRes.Result.RetCode.ToString()));
                return list;
            }
            // The response's own collection is returned directly, not a copy.
            list = commodityInfoRes.ResultList.ResultCollection;

            return list;
        }
    }
}

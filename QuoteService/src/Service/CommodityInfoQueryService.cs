/*
 * Fetches commodity records for the logged-in user from the quote server, either blocking or on a
 * thread-pool thread that hands the result to a caller-supplied callback. Both public entry points
 * go through QueryCommodityInfo, which builds the request from the current user's ID and session
 * and the condition's CommodityID. Only the asynchronous path pushes the returned records, keyed
 * by CommodityID, into the commodity cache through CommodityCollectionHandle before calling back.
 * Failures are logged and reach callers as empty lists rather than exceptions, except null
 * arguments, which throw at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon.Library;
using QuoteService.Handle;


namespace QuoteService.Service
{
    /// <summary>
    /// 商品信息查询服务
    /// </summary>
    public class CommodityInfoQueryService
    {
        /// <summary>
        /// 商品信息同步查询
        /// </summary>
        /// <param name="commodityInfoQueryConditionVO">请求参数</param>
        /// <returns></returns>
        public List<CommodityCollectionVO> QueryCommodityBySync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            // A null condition is rejected before the try, so it reaches the caller as an
            // ArgumentException instead of being logged and turned into an empty list.
            if (commodityInfoQueryConditionVO == null)
            {
                throw new ArgumentException("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
            }
            try
            {
                List<CommodityCollectionVO> repCommodityInfoList = QueryCommodityInfo(commodityInfoQueryConditionVO);
                return repCommodityInfoList;
            }
            catch (Exception ex)
            {
                // Any failure inside QueryCommodityInfo, such as no logged-in user, is logged and
                // flattened to an empty list, so callers cannot tell an error from a query that
                // matched nothing.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new List<CommodityCollectionVO>();
            }
        }

        /// <summary>
        /// 商品信息异步查询
        /// </summary>
        /// <param name="commodityInfoQueryConditionVO">请求参数</param>
        /// <param name="callback">查询后回调方法</param>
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
            // The condition and callback travel together in one state object because
            // QueueUserWorkItem passes a single argument to the worker.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = commodityInfoQueryConditionVO;
            waitCallState.CallBack = callback;

            WaitCallback myCallback = new WaitCallback(QueryCommodityInfoState);
            // Returns as soon as the work item is queued; the callback later runs on a thread-pool
            // thread, not the caller's thread.
            ThreadPool.QueueUserWorkItem(myCallback, waitCallState);
        }

        //商品信息查询异步方法
        private void QueryCommodityInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception("商品信息异步查询出错，参数为空");
            }
            // Set just before the callback runs so that, if the callback itself throws, the catch
            // below does not call it a second time with an empty list.
            bool callbackInvoked = false;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;

                CommodityInfoQueryConditionVO req = (CommodityInfoQueryConditionVO)waitCallState.RequestCondition;
                List<CommodityCollectionVO> repCommodityInfoList = QueryCommodityInfo(req);

                //商品集合加入缓存
                if (repCommodityInfoList != null)
                {
                    // Reached only for a non-null list; a null CommodityList from the server skips
                    // the cache and is passed to the callback as null.
                    Dictionary<string, CommodityCollectionVO> commodityList = new Dictionary<string, CommodityCollectionVO>();
                    for (int i = 0; i < repCommodityInfoList.Count; i++)
                    {
                        // Besides a repeated ID, a null CommodityID makes Dictionary.Add throw
                        // ArgumentNullException, which likewise skips the cache update.
                        CommodityCollectionVO commodityCollectionVO = repCommodityInfoList[i];
                        // Dictionary.Add throws on a repeated CommodityID, which skips the
                        // cache update; the error is logged and the callback gets an empty list.
                        commodityList.Add(commodityCollectionVO.CommodityID, commodityCollectionVO);
                    }
                    CommodityCollectionHandle.CommodityCollectionAdd(commodityList);
                }


                callbackInvoked = true;
                waitCallState.CallBack.Invoke(repCommodityInfoList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!callbackInvoked && failedState != null && failedState.CallBack != null)
                {
                    try
                    {
                        // Gives the caller an empty list on failure so it is still notified; an
                        // exception from this second call is logged and swallowed so it cannot
                        // escape the pool thread.
                        failedState.CallBack.Invoke(new List<CommodityCollectionVO>());
                    }
                    catch (Exception callbackEx)
                    {
                        QuoteMemoryData.GetInstance().QuoteLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }

        //商品信息查询方法
        private List<CommodityCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO CommodityInfoReqVO)
        {
            //获取登录用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            // Without a logged-in user there is no UserID or session to send, so this throws and
            // the public wrappers turn it into an empty list.
            if (userInfo == null)
            {
                throw new Exception("商品信息查询出错，用户信息为空");
            }

            //构建发送报文
            CommodityQueryRequestVO reqData = new CommodityQueryRequestVO();
            reqData.UserID = userInfo.UserID;
            reqData.CommodityID = CommodityInfoReqVO.CommodityID;
            reqData.SessionID = userInfo.UserLogoedInfo.SessionID;

            //接收返回结果
            CommodityQueryResponseVO repVO = (CommodityQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqData);
            // Starts empty so that a missing reply or a negative return code yields an empty list
            // rather than null.
            List<CommodityCollectionVO> repCommodityInfoList = new List<CommodityCollectionVO>();
            if (repVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("商品信息查询出错：返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a server error; its text is looked up by the code's
                // decimal string and written back into the response before logging, e.g. RetCode
                // -3 is looked up as "-3" and logged as message(-3).
                repVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(repVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("商品信息查询错误：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
            }
            else
            {
                // Zero and positive return codes count as success; the server's list is returned
                // as-is, not copied.
                repCommodityInfoList = repVO.ResultList.CommodityList;
            }

            return repCommodityInfoList;
        }

    }
}

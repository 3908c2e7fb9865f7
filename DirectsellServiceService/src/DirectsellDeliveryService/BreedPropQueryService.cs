/*
 * Queries the attributes of one breed for the logged-in user, either blocking or on a thread-pool
 * worker that hands the result to a caller's WaitCallback. Both public entry points go through
 * QueryBreedPropInfo. It reads the current user from CommonMemoryData and builds a
 * BreedPropQueryRequestVO from that user's ID and session ID plus the requested BreedID. It then
 * sends the request through the "DirectsellDelivery" communicator held by DirectsellMemoryData.
 * Most failures are logged through the shared DirectsellLogger and come back as a null or empty
 * list rather than an exception.
 */
using System;
using System.Collections.Generic;
using DirectsellService.VO.DirectsellDeliveryVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;
using System.Threading;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    /// <summary>
    ///	品种属性查询
    /// 功能说明:查询交割商数据库中品种属性
    /// 创建开始：2008-07-09
    /// 创建结束：2008-07-09
    /// 版本:V1.00.00
    /// </summary>
    public class BreedPropQueryService
    {
        /// <summary>
        /// 品种属性同步查询
        /// </summary>
        /// <param name="breedPropQueryConditionVO">请求参数</param>
        /// <returns>返回品种属性查询响应</returns>
        public List<BreedPropResultCollectionVO> QueryBreedPropBySync(BreedPropQueryConditionVO breedPropQueryConditionVO)
        {
            // A null condition returns null, whereas the exception path and the failures handled
            // in QueryBreedPropInfo return an empty list, so callers need to handle both.
            if (breedPropQueryConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("品种属性信息同步查询出错，参数breedPropQueryConditionVO值为null");
                return null;
            }
            try
            {
                return QueryBreedPropInfo(breedPropQueryConditionVO);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the empty list returned here looks the
                // same to callers as a query that found nothing.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return new List<BreedPropResultCollectionVO>();
            }
        }

        /// <summary>
        /// 品种属性异步查询
        /// </summary>
        /// <param name="breedPropQueryConditionVO">请求参数</param>
        /// <param name="callback">回调函数</param>
        public void QueryBreedPropByAsync(BreedPropQueryConditionVO breedPropQueryConditionVO, WaitCallback callback)
        {
            // Both guards run on the calling thread, so a rejected request is only logged and the
            // callback is never invoked.
            if (breedPropQueryConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("品种属性信息异步查询出错，参数breedPropQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("品种属性信息异步查询出错，参数callback值为null");
                return;
            }

            // The state object carries the condition and the callback to the worker;
            // QueryBreedPropInfoState casts RequestCondition back to BreedPropQueryConditionVO, so
            // the two must stay paired.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = breedPropQueryConditionVO;
            state.CallBack = callback;
            // QueueUserWorkItem returns immediately, and the callback later runs on a thread-pool
            // thread rather than the caller's, so it must be able to run off the calling thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryBreedPropInfoState), state);
        }

        /// <summary>
        /// Worker body for the asynchronous query: it unpacks the state, runs the same
        /// QueryBreedPropInfo as the synchronous path and passes the list, possibly empty, as the
        /// callback's single object argument.
        /// </summary>
        private void  QueryBreedPropInfoState(object o)
        {
 	        if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("品种属性信息异步查询出错，参数o值为null");
                return;
            }
            //执行方法
            try
            {
                // If the query or a cast throws, the exception is logged below and the callback
                // never runs; if the callback itself throws, it is logged and not called again.
                WaitCallStateVO newState = (WaitCallStateVO)o;
                BreedPropQueryConditionVO breedPropQueryConditionVO = (BreedPropQueryConditionVO)newState.RequestCondition;
                List<BreedPropResultCollectionVO> result = QueryBreedPropInfo(breedPropQueryConditionVO);
                newState.CallBack(result);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }
      
        /// <summary>
        /// 品种属性查询
        /// </summary>
        /// <param name="BreedPropReqVO">请求参数</param>
        /// <returns>返回品种属性查询响应</returns>
        private List<BreedPropResultCollectionVO> QueryBreedPropInfo(BreedPropQueryConditionVO BreedPropReqVO)
        {
            // Every request needs the logged-in user; with none, nothing is sent and an empty list
            // comes back.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("品种属性信息查询出错，用户信息为空");
                return new List<BreedPropResultCollectionVO>();
            }

            BreedPropQueryRequestVO reqVO = new BreedPropQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.BreedID = BreedPropReqVO.BreedID;
            // The session ID from the current login travels with the user ID in each request.
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The communicator is looked up by the key "DirectsellDelivery" and its response is
            // cast to BreedPropQueryResponseVO; a different type makes the cast throw, and the
            // synchronous caller then returns an empty list.
            BreedPropQueryResponseVO resVO = (BreedPropQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(reqVO);
            // Starts empty so that every failure branch below falls through to return an empty
            // list.
            List<BreedPropResultCollectionVO> resCollectionVO = new List<BreedPropResultCollectionVO>();
            if (resVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("品种属性信息查询出错：返回包为空");
            }
            else if (resVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a server-side failure: for example, RetCode -1 lands
                // here, the result goes to SetRetMessage on the shared DirectsellMemoryData, and
                // the list stays empty. Zero or positive codes count as success.
                DirectsellMemoryData.GetInstance().SetRetMessage(resVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("品种属性信息查询出错：{0}({1})", resVO.Result.RetMessage, resVO.Result.RetCode.ToString()));
            }
            else if (resVO.ResultList == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("品种属性信息查询出错：返回包为空");
            }
            else
            {
                // The list reference from the response is returned as is, so the caller shares it
                // with resVO; a null ResultCollection would come back as null.
                resCollectionVO= resVO.ResultList.ResultCollection;
            }
            return resCollectionVO;
        }
    }
}

/*
 * Fetches the property records of one breed from the TimebargainDelivery communicator, either
 * blocking the caller or on a thread-pool thread whose result goes to the caller's WaitCallback.
 * Both public paths end in QueryBreedPropInfo, which stamps the request with the user ID and
 * session ID of the user held by CommonMemoryData. The async path packs condition and callback
 * into a WaitCallStateVO, because QueueUserWorkItem passes only one state object, and
 * QueryBreedPropInfoState unpacks it. Failures are logged through TimebargainMemoryData, and a
 * negative server return code is also stored there with SetRetMessage.
 */
using System;
using System.Collections.Generic;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;
using SYSCommon;
using System.Threading;
using TimebargainService.VO.TimebargainDeliveryVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class BreedPropQueryService
    {
        /// <summary>
        /// 同步查询品种属性信息
        /// </summary>
        /// <returns></returns>
        public List<BreedPropResultCollectionVO> QueryBreedPropBySync(BreedPropQueryConditionVO breedPropQueryConditionVO)
        {
            // A missing condition yields null, while an exception from the query yields an empty
            // list, so callers must handle both.
            if (breedPropQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("品种属性信息同步查询出错，参数breedPropQueryConditionVO值为null");
                return null;
            }
            try
            {
                List<BreedPropResultCollectionVO> firmSumInfoVO = QueryBreedPropInfo(breedPropQueryConditionVO);
                return firmSumInfoVO;
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return new List<BreedPropResultCollectionVO>();
            }
        }
        /// <summary>
        /// 异步查询品种属性信息
        /// </summary>
        /// <param name="callback"></param>
        public void QueryBreedPropByAsync(BreedPropQueryConditionVO breedPropQueryConditionVO, WaitCallback callback)
        {
            // Both checks run on the calling thread; if either fails nothing is queued and the
            // callback is never invoked.
            if (breedPropQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("品种属性信息异步查询出错，参数breedPropQueryConditionVO值为null");
                return;
            }
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("品种属性信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = breedPropQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryBreedPropInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// Runs on a pool thread. Any exception, from the casts, the query or the callback, is
        /// logged and swallowed; if the query throws, the callback is not called at all.
        /// </summary>
        private void QueryBreedPropInfoState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("品种属性信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                BreedPropQueryConditionVO breedPropQueryConditionVO = (BreedPropQueryConditionVO)waitCallStateVO.RequestCondition;
                List<BreedPropResultCollectionVO> firmSumInfoVO = QueryBreedPropInfo(breedPropQueryConditionVO);
                // The callback runs on this pool thread, not on the thread that called
                // QueryBreedPropByAsync.
                waitCallStateVO.CallBack(firmSumInfoVO);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        private List<BreedPropResultCollectionVO> QueryBreedPropInfo(BreedPropQueryConditionVO BreedPropReqVO)
        {
            UserInfoVO sessionVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            // Without a logged-in user no request is sent and an empty list is returned.
            if (sessionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("品种属性信息查询出错，用户信息为空");
                return new List<BreedPropResultCollectionVO>();
            }
            BreedPropQueryRequestVO breedPropReqVO = new BreedPropQueryRequestVO();
            breedPropReqVO.UserID = sessionVO.UserID;
            breedPropReqVO.BreedID = BreedPropReqVO.BreedID;
            breedPropReqVO.SessionID = sessionVO.UserLogoedInfo.SessionID;
            // The parameter BreedPropReqVO and the local breedPropReqVO differ only in case;
            // BreedID comes from the parameter. A response of another type makes the cast throw,
            // which both callers catch.
            BreedPropQueryResponseVO breedPropResVO = (BreedPropQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(breedPropReqVO);
            List<BreedPropResultCollectionVO> breedpropCollection = new List<BreedPropResultCollectionVO>();
            // A missing packet or result list gives an empty list, a negative RetCode gives an
            // empty list plus a stored return message, and zero or above returns the server's
            // collection.
            if (breedPropResVO == null || breedPropResVO.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("品种属性信息查询出错：返回包为空");
            }
            else if (breedPropResVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(breedPropResVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("品种属性信息查询出错：{0}({1})", breedPropResVO.Result.RetMessage, breedPropResVO.Result.RetCode.ToString()));
            }
            else
            {
                // The server's collection instance is handed back as is.
                breedpropCollection = breedPropResVO.ResultList.ResultCollection;
            }
            return breedpropCollection;
        }
    }
}

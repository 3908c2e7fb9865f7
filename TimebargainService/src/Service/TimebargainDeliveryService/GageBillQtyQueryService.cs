/*
 * Fetches the logged-in user's gage bill quantity records through the "TimebargainDelivery"
 * communicator, either blocking or on a thread pool thread. Both paths end in
 * QueryGageBillQtyInfo. The sync method wraps it and turns any exception into a logged message and
 * an empty list. The async worker calls that sync method and passes its list to the caller's
 * WaitCallback.
 */
using System;
using System.Collections.Generic;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    public class GageBillQtyQueryService
    {
        /// <summary>
        /// 同步查询抵顶仓单数量信息
        /// </summary>
        /// <returns></returns>
        public List<GageBillQtyResultCollectionVO> QueryGageBillQtyBySync()
        {
            // Any exception thrown during the query, including from the communicator, is caught
            // here, so the caller gets an empty list instead.
            try
            {
                List<GageBillQtyResultCollectionVO> gageBillQtyInfo = this.QueryGageBillQtyInfo();

                return gageBillQtyInfo;
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return new List<GageBillQtyResultCollectionVO>();
            }
        }

        /// <summary>
        /// 异步查询抵顶仓单数量信息
        /// </summary>
        public void QueryGageBillQtyByAsync(WaitCallback callback)
        {
            // A null callback is logged and nothing is queued, so the query never runs.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO waitState = new WaitCallStateVO();
            waitState.CallBack = callback; ;

            WaitCallback call = new WaitCallback(this.QueryGageBillQtyInfoState);
            // The list later reaches callback as its state argument on a pool thread, not on the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(call, waitState);
        }

        private void QueryGageBillQtyInfoState(Object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                // A state of any other type makes this cast throw; the catch below logs it and the
                // callback is not invoked.
                WaitCallStateVO waitStateVO = (WaitCallStateVO)o;

                // Because this goes through the sync wrapper, a failed query still reaches the
                // callback, as an empty list.
                List<GageBillQtyResultCollectionVO> gageBillQtyInfo = this.QueryGageBillQtyBySync();

                waitStateVO.CallBack(gageBillQtyInfo);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return;
            }
        }

        /// <summary>
        /// 查询抵顶仓单数量信息
        /// </summary>
        /// <returns></returns>
        private List<GageBillQtyResultCollectionVO> QueryGageBillQtyInfo()
        {
            UserInfoVO userVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息查询出错，用户信息为空");
                return new List<GageBillQtyResultCollectionVO>();
            }

            GageBillQtyQueryRequestVO reqVO = new GageBillQtyQueryRequestVO();
            reqVO.UserID = userVO.UserID;
            // The request is built only from the current user's ID and session; the method takes
            // no query parameters.
            reqVO.SessionID = userVO.UserLogoedInfo.SessionID;

            GageBillQtyQueryResponseVO repVO = (GageBillQtyQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(reqVO);

            List<GageBillQtyResultCollectionVO> resultCollection = new List<GageBillQtyResultCollectionVO>();
            // A missing response or result list yields the empty list created above.
            if (repVO == null || repVO.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("抵顶仓单数量信息查询出错：返回包为空");
                return resultCollection;
            }
            else if (repVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a server-side error: the result is stored through
                // SetRetMessage before logging, and the empty list is returned. Zero or above
                // counts as success.
                TimebargainMemoryData.GetInstance().SetRetMessage(repVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("抵顶仓单数量信息查询出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
                return resultCollection;
            }
            else
            {
                // The response's own collection object is returned.
                resultCollection = repVO.ResultList.ResultCollection;
            }

            return resultCollection;
        }
    }
}

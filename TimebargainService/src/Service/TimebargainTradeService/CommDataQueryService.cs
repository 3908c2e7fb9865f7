/*
 * Fetches quote data for one commodity from the server over the trader channel, either
 * synchronously or through a thread-pool work item that passes the result to a callback the caller
 * supplies. Both paths end in QueryCommodityDataInfo. It sends the current user's ID and session
 * with the condition's CommodityID and returns the response's collection, or an empty list on a
 * failed lookup or response. The async path carries the condition and callback in a
 * WaitCallStateVO to CallCommodityDataState. Failures are logged, except a null condition on the
 * sync path, which throws.
 */
using System;
using System.Collections.Generic;
using TimebargainService.VO.TimebargainTradeVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 类名：CommDataQueryService
    /// 功能：商品行情信息查询服务类
    /// 版本：1.0
    /// 日期：2010-06-24
    /// </summary>
    public class CommDataQueryService
    {
        /// <summary>
        /// 商品行情信息同步查询
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">商品行情信息查询条件实体</param>
        /// <returns>返回商品行情信息</returns>
        public List<CommDataResultCollectionVO> QueryCommodityDataBySync(CommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            // Unlike the other failures here, a null condition throws ArgumentException. The throw
            // sits outside the try, so it reaches the caller instead of being logged.
            if (commodityDataQueryConditionVO == null)
            {
                throw new ArgumentException("商品行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }
            try
            {
                List<CommDataResultCollectionVO> repCommodityDataInfoList = this.QueryCommodityDataInfo(commodityDataQueryConditionVO);
                return repCommodityDataInfoList;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                // An exception during the query, including a failed response cast, becomes an
                // empty list after its message is logged.
                return new List<CommDataResultCollectionVO>();
            }
        }
        /// <summary>
        /// 商品行情信息异步查询(方法实现等待回调)
        /// </summary>
        /// <param name="commodityDataQueryConditionVO">商品行情信息查询条件实体</param>
        /// <param name="callback">回调方法</param>
        public void QueryCommodityDataByAsync(CommDataQueryConditionVO commodityDataQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // A null condition or callback is only logged. Nothing is queued, and the callback
            // never runs.
            if (commodityDataQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
            }
            else if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息异步查询出错，参数callback值为null");
            }
            else
            {
                WaitCallStateVO state = new WaitCallStateVO();
                state.RequestCondition = commodityDataQueryConditionVO;
                state.CallBack = callback;
                System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(CallCommodityDataState);
                // The query and the callback both run on a thread-pool thread, not the caller's.
                System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, state);
            }
        }
        /// <summary>
        /// 商品行情信息异步查询方式(方法体等待调用)
        /// </summary>
        /// <param name="o"></param>
        private void CallCommodityDataState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息异步查询出错，参数o值为null");
            }
            else
            {
                try
                {
                    WaitCallStateVO state = (WaitCallStateVO)o;
                    CommDataQueryConditionVO commodityDataQueryConditionVO = (CommDataQueryConditionVO)state.RequestCondition;
                    List<CommDataResultCollectionVO> repCommodityDataInfoList = this.QueryCommodityDataInfo(commodityDataQueryConditionVO);
                    // The callback gets the List as its object argument, which is empty rather
                    // than null when the user or the response is missing or the RetCode is
                    // negative.
                    state.CallBack(repCommodityDataInfoList);//调用回调函数
                }
                catch (Exception ex)
                {
                    // Exceptions, including those thrown by the callback, stop here so none
                    // escapes on the pool thread. The callback is then not invoked, or is cut
                    // short.
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// 商品行情信息查询
        /// </summary>
        /// <param name="commodityDataReqVO">商品行情信息查询条件实体</param>
        /// <returns></returns>
        private List<CommDataResultCollectionVO> QueryCommodityDataInfo(CommDataQueryConditionVO commodityDataReqVO)
        {
            // With no logged-in user the request cannot carry a UserID or SessionID, so an empty
            // list is returned without contacting the server.
            UserInfoVO UserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息查询出错，用户信息为空");
                return new List<CommDataResultCollectionVO>();
            }

            CommDataQueryRequestVO CommDataQueryRequestVO = new CommDataQueryRequestVO();
            CommDataQueryRequestVO.UserID = UserInfoVO.UserID;
            // CommodityID is passed through unchanged. It is the empty string if the condition
            // never set it.
            CommDataQueryRequestVO.CommodityID = commodityDataReqVO.CommodityID;
            CommDataQueryRequestVO.SessionID = UserInfoVO.UserLogoedInfo.SessionID;

            //得到返回的XML包
            CommDataQueryResponseVO CommDataQueryResponseVO =
            (CommDataQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[SYSCommon.Enum.ECommunicateName.TimebargainTrader.ToString()].GetRepsonseVOByRequestVO(CommDataQueryRequestVO);
            // The response comes from the communicator registered under the TimebargainTrader
            // name. Starting with an empty list makes each failure branch below return empty.
            List<CommDataResultCollectionVO> repCommodityDataInfoList = new List<CommDataResultCollectionVO>();
            if (CommDataQueryResponseVO == null || CommDataQueryResponseVO.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("商品行情信息查询出错：返回包为空");
            }
            else if (CommDataQueryResponseVO.Result.RetCode < 0)
            {
                //设置Result的返回结果
                TimebargainMemoryData.GetInstance().SetRetMessage(CommDataQueryResponseVO.Result);
                // For a negative RetCode, SetRetMessage stores the Result before it is logged as
                // message(code), and the list stays empty.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("商品行情信息查询出错：{0}({1})",
                    CommDataQueryResponseVO.Result.RetMessage, CommDataQueryResponseVO.Result.RetCode));
            }
            else
            {
                repCommodityDataInfoList = CommDataQueryResponseVO.ResultList.ResultCollection;
            }
            return repCommodityDataInfoList;
        }

    }
}

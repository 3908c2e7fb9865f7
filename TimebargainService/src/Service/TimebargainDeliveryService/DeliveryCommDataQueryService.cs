/*
 * Queries delivery market data for one commodity from the server, either blocking the caller or
 * running the same work on a thread pool thread and handing the result to a caller-supplied
 * callback. Both paths end in QueryDeliveryCommodityDataInfo. It builds a request from the current
 * user in CommonMemoryData and the condition's CommodityID, sends it through the communicator
 * registered under "TimebargainDelivery" in TimebargainMemoryData, and unpacks the result list.
 * The async worker goes through QueryDeliveryCommodityDataBySync, so query exceptions become an
 * empty list there and the callback still runs. Failures are logged to TimebargainLogger rather
 * than thrown, except for a null condition on the synchronous entry.
 */
using System;
using System.Collections.Generic;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;
using TimebargainService.VO.TimebargainDeliveryVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    ///<summary>
    ///交收行情信息查询部分。
    ///</summary>
    public class DeliveryCommDataQueryService
    {
        ///<summary>
        ///交收行情信息同步处理
        ///</summary>
        public List<DeliveryCommDataResultCollectionVO> QueryDeliveryCommodityDataBySync(
            DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO)
        {
            // A null condition is the one input the synchronous entry rejects by throwing. The
            // ArgumentException is raised before the try block, so it reaches the caller instead
            // of being logged.
            if (null == commodityDataQueryConditionVO)
            {
                throw new ArgumentException("交收行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
            }
            // Any exception from building or sending the request is logged and turned into an
            // empty list, including an InvalidCastException when the communicator returns another
            // response type. Callers therefore get an empty list both when the server has no rows
            // and when the query failed.
            try
            {
                List<DeliveryCommDataResultCollectionVO> traderCommDataResultCollectionVO =
                    QueryDeliveryCommodityDataInfo(commodityDataQueryConditionVO);
                return traderCommDataResultCollectionVO;
            }
            catch (System.Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return new List<DeliveryCommDataResultCollectionVO>();
            }
        }

        ///<summary>
        ///交收行情信息异步处理
        ///</summary>
        public void QueryDeliveryCommodityDataByAsync(DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // The async entry checks its inputs up front and only logs and returns on null. With a
            // bad argument nothing is queued and the callback is never invoked.
            if (null == commodityDataQueryConditionVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
                return;
            }
            if (null == callback)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息异步查询出错，参数callback值为null");
                return;
            }

            //保存数据
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            // Condition and callback travel together in one WaitCallStateVO because
            // QueueUserWorkItem passes a single state object to the worker.
            waitCallStateVO.RequestCondition = commodityDataQueryConditionVO;
            waitCallStateVO.CallBack = callback;

            //定义回调函数
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(QueryDeliveryCommodityDataInfoState);
            //进入异步处理
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        ///<summary>
        ///异步交收行情信息查询-交收行情异步查询委托方法。
        ///</summary>
        private void QueryDeliveryCommodityDataInfoState(object o)
        {
            if (null == o)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                // The casts assume the state was built by QueryDeliveryCommodityDataByAsync. A
                // different object throws InvalidCastException, which the catch below logs without
                // calling back.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                //得到查询条件
                DeliveryCommDataQueryConditionVO commodityDataQueryConditionVO = (DeliveryCommDataQueryConditionVO)waitCallStateVO.RequestCondition;
                //交收行情信息查询
                List<DeliveryCommDataResultCollectionVO> traderCommDataResultCollectionVO = QueryDeliveryCommodityDataBySync(commodityDataQueryConditionVO);
                // The callback runs on the pool thread, not the caller's, and receives the list as
                // its object argument, empty on any failure, so it must cast it back. An exception
                // thrown inside the callback is caught and logged below.
                waitCallStateVO.CallBack(traderCommDataResultCollectionVO);
            }
            catch (System.Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        ///<summary>
        ///查询交收行情信息
        ///参数:行情查询条件集合
        ///返回:
        ///</summary>
        private List<DeliveryCommDataResultCollectionVO> QueryDeliveryCommodityDataInfo(DeliveryCommDataQueryConditionVO commodityDataReqVO)
        {
            //得到当前用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            // With no logged-in user no request is built, and the empty list matches the other
            // failure paths.
            if (null == userInfo)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息查询出错，用户信息为空");
                return new List<DeliveryCommDataResultCollectionVO>();
            }

            //封装请求包
            DeliveryCommDataQueryRequestVO deliveryCommDataQueryRequestVO = new DeliveryCommDataQueryRequestVO();
            deliveryCommDataQueryRequestVO.UserID = userInfo.UserID;
            deliveryCommDataQueryRequestVO.CommodityID = commodityDataReqVO.CommodityID;
            deliveryCommDataQueryRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The communicator is looked up by the key "TimebargainDelivery" on every call, and
            // its generic response is cast to the delivery-data response type.
            DeliveryCommDataQueryResponseVO deliveryCommDataQueryResponseVO = (DeliveryCommDataQueryResponseVO)TimebargainMemoryData.GetInstance()
                .TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(deliveryCommDataQueryRequestVO);
            // Starting from an empty list means every non-success branch below returns an empty
            // list rather than null.
            List<DeliveryCommDataResultCollectionVO> traderCommDataResultCollectionVO = new List<DeliveryCommDataResultCollectionVO>();
            // A missing response or missing ResultList is only logged, and the empty list stays as
            // the result.
            if (null == deliveryCommDataQueryResponseVO || null == deliveryCommDataQueryResponseVO.ResultList)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收行情信息查询出错：返回包为空");
            }
            else
            {
                // A negative RetCode marks a server-side failure. The Result is passed to
                // SetRetMessage on the shared TimebargainMemoryData, the message and code are
                // logged, and the empty list is returned; for example, RetCode -2 produces a log
                // line ending in "(-2)".
                if (deliveryCommDataQueryResponseVO.Result.RetCode < 0)
                {
                    TimebargainMemoryData.GetInstance().SetRetMessage(deliveryCommDataQueryResponseVO.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(
                        string.Format("交收行情信息查询出错：{0}({1})", deliveryCommDataQueryResponseVO.Result.RetMessage, deliveryCommDataQueryResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // A RetCode of zero or above counts as success, and the response's own
                    // collection is returned, not a copy.
                    traderCommDataResultCollectionVO = deliveryCommDataQueryResponseVO.ResultList.ResultCollection;
                }
            }
            return traderCommDataResultCollectionVO;
        }
    }
}

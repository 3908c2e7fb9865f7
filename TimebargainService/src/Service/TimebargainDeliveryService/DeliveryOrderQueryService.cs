/*
 * Fetches the current user's delivery orders from the server, either synchronously or on a thread
 * pool thread with the result passed to a callback. The request carries only the user and session
 * taken from CommonMemoryData and goes through the communicator registered as
 * "TimebargainDelivery" in TimebargainMemoryData. The two paths differ in failure handling. The
 * sync entry turns exceptions into an empty list, while the async worker calls
 * QueryDeliveryOrderInfo directly, so an exception there is logged and the callback is not called.
 */
using System;
using System.Collections.Generic;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    ///<summary>
    ///交收委托信息查询部分-维护查询信息。
    ///</summary>
    public class DeliveryOrderQueryService
    {
        ///<summary>
        ///交收委托信息查询同步处理
        ///</summary>
        public List<DeliveryOrderQueryResultCollectionVO> QueryDeliveryOrderBySync()
        {
            // Exceptions from the query, such as an InvalidCastException from the response cast,
            // are logged and replaced by an empty list, so they do not reach the caller.
            try
            {
                List<DeliveryOrderQueryResultCollectionVO> traderOrderInfoResultCollectionVO = QueryDeliveryOrderInfo();
                return traderOrderInfoResultCollectionVO;
            }
            catch (System.Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return new List<DeliveryOrderQueryResultCollectionVO>();
            }
        }

        ///<summary>
        ///交收委托信息查询异步处理
        ///</summary>
        public void QueryDeliveryOrderByAsync(System.Threading.WaitCallback callback)
        {
            // Without a callback there is nowhere to deliver the result, so nothing is queued
            // after logging.
            if (null == callback)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息异步查询出错，参数callback值为null");
                return;
            }
            //保存数据
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            // No query condition is needed, so only the callback is stored in the state object
            // handed to the pool.
            waitCallStateVO.CallBack = callback;

            //定义回调函数
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(QueryDeliveryOrderInfoState);
            //进入异步处理
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        ///<summary>
        ///异步交收委托单信息查询-委托异步单查询委派。
        ///</summary>
        private void QueryDeliveryOrderInfoState(object o)
        {
            if (null == o)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                // The cast expects the WaitCallStateVO queued by QueryDeliveryOrderByAsync;
                // anything else throws and is logged below.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                //交收委托信息查询
                List<DeliveryOrderQueryResultCollectionVO> traderOrderInfoResultCollectionVO = QueryDeliveryOrderInfo();
                // This call runs on the pool thread and passes the list as the callback's object
                // argument. It is skipped when QueryDeliveryOrderInfo throws, and exceptions from
                // the callback itself are logged by the same catch.
                waitCallStateVO.CallBack(traderOrderInfoResultCollectionVO);
            }
            catch (System.Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        ///<summary>
        ///查询交收委托信息
        ///</summary>
        private List<DeliveryOrderQueryResultCollectionVO> QueryDeliveryOrderInfo()
        {
            //得到当前用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            // With no current user, no request is sent and an empty list is returned, like the
            // other failures.
            if (null == userInfo)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息查询出错，用户信息为空");
                return new List<DeliveryOrderQueryResultCollectionVO>();
            }
            //构造请求包
            DeliveryOrderQueryRequestVO deliveryOrderQueryRequestVO = new DeliveryOrderQueryRequestVO();
            deliveryOrderQueryRequestVO.UserID = userInfo.UserID;
            deliveryOrderQueryRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // The generic response from the "TimebargainDelivery" communicator is cast to the
            // order-query response type, and a different type throws.
            DeliveryOrderQueryResponseVO deliveryOrderQueryResponseVO = (DeliveryOrderQueryResponseVO)TimebargainMemoryData.GetInstance()
                .TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(deliveryOrderQueryRequestVO);
            // Defaulting to an empty list makes every non-success branch return an empty list
            // instead of null.
            List<DeliveryOrderQueryResultCollectionVO> deliveryOrderQueryResultCollectionVOs = new List<DeliveryOrderQueryResultCollectionVO>();
            if (null == deliveryOrderQueryResponseVO || null == deliveryOrderQueryResponseVO.ResultList)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收委托信息查询出错：返回包为空");
            }
            else
            {
                // A negative RetCode is a server failure: the Result goes to SetRetMessage and is
                // logged with its message and code, and the empty list is kept. Zero or above
                // returns the response's ResultCollection itself.
                if (deliveryOrderQueryResponseVO.Result.RetCode < 0)
                {
                    TimebargainMemoryData.GetInstance().SetRetMessage(deliveryOrderQueryResponseVO.Result);
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(
                        string.Format("交收委托信息查询出错：{0}({1})", deliveryOrderQueryResponseVO.Result.RetMessage, deliveryOrderQueryResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    deliveryOrderQueryResultCollectionVOs = deliveryOrderQueryResponseVO.ResultList.ResultCollection;
                }
            }

            return deliveryOrderQueryResultCollectionVOs;
        }


    }
}

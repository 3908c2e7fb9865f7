/*
 * Queries delivery bills for the current user, either synchronously or on a thread-pool thread
 * that hands the result to a caller-supplied callback. Both paths end in QueryDeliveryBillInfo. It
 * builds the request from the condition plus the logged-in user's ID and session, sends it over
 * the communicator registered as "QuoteDelivery", and unpacks the list. Failures are logged
 * through QuoteLogger rather than raised: the synchronous method turns any exception into an empty
 * list, so the async callback gets a list instead of an exception. Only missing arguments throw to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 仓单查询业务类
    /// 
    /// 内部业务流程：
    /// 1.构造查询request
    /// 2.调用通讯模块，发送request包
    /// 3.处理response
    /// 4.返回最终查询仓单结果列表
    /// </summary>
    public class DeliveryBillQueryService
    {
        /// <summary>
        /// 仓单同步查询
        /// </summary>
        /// <param name="deliveryBillQueryConditionVO">仓单查询条件</param>
        /// <returns>仓单查询结果</returns>
        public List<DeliveryBillCollectionVO> QueryDeliveryBillBySync(DeliveryBillQueryConditionVO deliveryBillQueryConditionVO)
        {
            if (null == deliveryBillQueryConditionVO)
            {
                throw new ArgumentException("仓单同步查询出错，参数deliveryBillQueryConditionVO值为null");
            }

            try
            {
                // Any exception from reading the login, sending, casting or unpacking lands in the
                // catch below and becomes an empty list.
                return QueryDeliveryBillInfo(deliveryBillQueryConditionVO);
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new List<DeliveryBillCollectionVO>();
            }
        }

        /// <summary>
        /// 仓单异步查询
        /// </summary>
        /// <param name="deliveryBillQueryConditionVO">仓单查询条件</param>
        /// <param name="callback">查询回调函数</param>
        public void QueryDeliveryBillByAsync(DeliveryBillQueryConditionVO deliveryBillQueryConditionVO, WaitCallback callback)
        {
            // 判断是否有查询条件
            if (null == deliveryBillQueryConditionVO)
            {
                throw new ArgumentException("仓单异步查询出错，参数deliveryBillQueryConditionVO值为null");
            }

            // 判断是否有回调函数
            if (null == callback)
            {
                throw new ArgumentException("仓单异步查询出错，参数callback值为null");
            }

            // The condition and callback travel together in one state object, because
            // QueueUserWorkItem passes a single argument to the worker.
            WaitCallStateVO DeliveryBillState = new WaitCallStateVO();
             DeliveryBillState.RequestCondition= deliveryBillQueryConditionVO;
            DeliveryBillState.CallBack        = callback;

            WaitCallback DeliveryBillStateInfo  = new WaitCallback(QueryDeliveryBillInfoState);
            // Returns at once. The query and the callback run later on a pool thread, so the
            // callback must not assume it runs on the caller's thread.
            ThreadPool.QueueUserWorkItem(DeliveryBillStateInfo, DeliveryBillState);
        }

        /// <summary>
        /// 异步查询回调函数
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryBillInfoState(object o)
        {
            if (null == o)
            {
                throw new Exception("仓单异步查询出错,参数为空");
            }

            try
            {
                WaitCallStateVO DeliveryBillState                           = (WaitCallStateVO)o;

                DeliveryBillQueryConditionVO deliveryBillQueryConditionVO   = (DeliveryBillQueryConditionVO)DeliveryBillState.RequestCondition;
                // Going through the synchronous wrapper means query failures arrive here already
                // turned into an empty list. The catch below only sees a bad cast or an exception
                // thrown by the callback itself; that exception is logged and the callback is not
                // retried.
                List<DeliveryBillCollectionVO> deliveryBillQueryResultVO = QueryDeliveryBillBySync(deliveryBillQueryConditionVO);

                // 调用业务处理类回调函数
                DeliveryBillState.CallBack(deliveryBillQueryResultVO);
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 发送仓单查询请求
        /// </summary>
        /// <param name="deliveryBillQueryConditionVO">仓单查询条件Vo</param>
        /// <returns>仓单查询结果Vo</returns>
        private List<DeliveryBillCollectionVO> QueryDeliveryBillInfo(DeliveryBillQueryConditionVO deliveryBillQueryConditionVO)
        {
            // A logged-in user is required, and null user info throws. UserLogoedInfo must also be
            // set for the session ID read below.
            UserInfoVO curUserInfo                              = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == curUserInfo)
            {
                throw new Exception("仓单查询出错，用户信息为空");
            }

            DeliveryBillQueryRequestVO requestVO                = new DeliveryBillQueryRequestVO();
            requestVO.UserID                                    = curUserInfo.UserID;
            requestVO.CommodityID                               = deliveryBillQueryConditionVO.CommodityID;
            requestVO.DeliveryQty                               = deliveryBillQueryConditionVO.DeliveryQty;
            requestVO.sessionID                                 = curUserInfo.UserLogoedInfo.SessionID;

            // This service picks its communicator by name from QuoteCommunicates, while the order,
            // stop-loss and status services use the single QuoteCommunicate.
            DeliveryBillQueryResponseVO responseVO              = (DeliveryBillQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicates["QuoteDelivery"].GetRepsonseVOByRequestVO(requestVO);
            // The list starts empty, so a null response and a negative return code both yield an
            // empty list rather than null.
            List<DeliveryBillCollectionVO> deliveryBillInfoList = new List<DeliveryBillCollectionVO>();
            //如果查询出错
            if (null == responseVO)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("仓单查询出错：返回包为空");
            }
            // 判断仓单返回包的状态
            else if (responseVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a server error. The code is translated to a
                // SysErrorCode message here only for the log line, since this response is not
                // returned.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("仓单查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            else
            {
                // On a non-negative code, the server's own list object is returned.
                deliveryBillInfoList = responseVO.ResultList.DeliveryBillInfoList;
            }

            return deliveryBillInfoList;
        }
    }
}

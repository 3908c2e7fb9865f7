/*
 * Fetches the current user's delivery applications from the communicator registered as
 * "QuoteDelivery", either blocking or on a thread pool thread. QueryDeliveryApplyInfo builds the
 * request from the logged-in user's ID and session ID alone, so no condition object is involved.
 * QueryDeliveryApplyBySync turns any exception into a log entry and an empty list. The async path
 * runs that same call on a worker thread and passes the list to the callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using SYSCommon.Library;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 交收申请查询服务类
    /// </summary>
    public class DeliveryApplyQueryService
    {
        #region "交收申请同步查询"
        /// <summary>
        /// 交收申请同步查询
        /// </summary>
        public List<DeliveryApplyCollectionVO> QueryDeliveryApplyBySync()
        {
            // Any exception from the query, for example a missing user or a null UserLogoedInfo,
            // is logged by message and replaced by an empty list, which is also what an async
            // callback then receives.
            try
            {
                List<DeliveryApplyCollectionVO> deliveryApplyRespVOList = QueryDeliveryApplyInfo();
                return deliveryApplyRespVOList;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
            return new List<DeliveryApplyCollectionVO>();
        }
        #endregion

        #region "交收申请异步查询"
        /// <summary>
        /// 交收申请异步查询
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryDeliveryApplyByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("交收申请异步查询出错，参数callback值为null");
            }
            // RequestCondition is left unset because the query takes no parameters; only the
            // callback is carried to the worker.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;            
            WaitCallback queueCallBack = new WaitCallback(QueryDeliveryApplyInfoState);
            // Returns before the query runs; the callback is invoked later on a thread pool
            // thread.
            ThreadPool.QueueUserWorkItem(queueCallBack, waitCallStateVO);
        }
        /// <summary>
        /// 交收申请异步查询线程处理
        /// </summary>
        /// <param name="o">参数状态集合</param>
        private void QueryDeliveryApplyInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception("交收申请异步查询出错,参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // Failures reach this line as an empty list, so the callback runs after a failed
                // query too; it receives null only when the reply's DeliveryApplyInfoList was
                // null.
                List<DeliveryApplyCollectionVO> deliveryApplyRespVOList = QueryDeliveryApplyBySync();
                // If the callback throws, the catch below logs the message and the exception goes
                // no further.
                waitCallStateVO.CallBack(deliveryApplyRespVOList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region "交收申请查询处理"
        /// <summary>
        /// 交收申请查询处理
        /// </summary>
        private List<DeliveryApplyCollectionVO> QueryDeliveryApplyInfo()
        {   
            SYSCommon.VO.CommonVO.UserInfoVO _curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (_curUserInfoVO == null)
            {
                throw new Exception("交收申请查询出错，用户信息为空");
            }
            //实例化请求报文VO
            DeliveryApplyQueryRequestVO deliveryApplyReqVO = new DeliveryApplyQueryRequestVO();
            //已经与交易服务器建立了连接，直接设置用户名和对应得服务器中的SessionID
            deliveryApplyReqVO.UserID =_curUserInfoVO.UserID;
            deliveryApplyReqVO.SessionID = _curUserInfoVO.UserLogoedInfo.SessionID;
            //取交收通讯对象
            string serverName = "QuoteDelivery";
            //获取交收申请响应报文VO
            DeliveryApplyQueryResponseVO deliveryApplyRespVO = (DeliveryApplyQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicates[serverName].GetRepsonseVOByRequestVO(deliveryApplyReqVO);
            //判断请求操作结果
            List<DeliveryApplyCollectionVO> deliveryApplyInfoList = new List<DeliveryApplyCollectionVO>();
            // No reply and a negative RetCode both leave the empty list as the result. A negative
            // code gets its RetMessage from SysErrorCode and is logged as "message(code)", while
            // zero or above returns the server's DeliveryApplyInfoList.
            if (deliveryApplyRespVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交收申请查询出错：返回包为空");
            }
            else if (deliveryApplyRespVO.Result.RetCode < 0)
            {
                deliveryApplyRespVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(deliveryApplyRespVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交收申请查询出错：" + deliveryApplyRespVO.Result.RetMessage + "(" + deliveryApplyRespVO.Result.RetCode.ToString() + ")");
            }
            else
            {
                //获取交收申请响应结果集
                deliveryApplyInfoList = deliveryApplyRespVO.ResultList.DeliveryApplyInfoList;
            }
            return deliveryApplyInfoList;
        }
        #endregion
    }
}

/*
 * Sends a caller-built delivery application query over the IssueCommunicate channel and returns
 * the response, synchronously or through a thread-pool callback. Unlike the bill queries, it adds
 * no user ID or session, so the request must already carry what the server needs. QueryInfo
 * returns the response as received and null when none arrives. On a negative RetCode it rewrites
 * the message from SysErrorCode and logs it, and callers check RetCode themselves. Exceptions are
 * logged and become a null result on both paths.
 */
using System;
using System.Threading;
using BillProtocol.Zenvovel.VO.SaleRequestVO;
using BillProtocol.Zenvovel.VO.SaleResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    /// <summary>
    /// 交收申请查询服务类
    /// </summary>
    public class IssueDeliveryQueryService
    {
        /// <summary>
        /// Returns null both when no response arrives and when the query throws; an error response
        /// is returned with its translated message.
        /// </summary>
        public SaleDeliveryQueryResponseVO QueryServiceBySync(SaleDeliveryQueryRequestVO request)
        {
            if (request==null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }

            try
            {

                SaleDeliveryQueryResponseVO resultCollectionVO = QueryInfo(request);
                return resultCollectionVO;

            }
            catch (Exception e)
            {
              
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                return null;
            }           
        }
        /// <summary>
        /// Queues the request and returns at once; the callback runs later on a pool thread.
        /// </summary>
        public void  QueryServiceByAsync(SaleDeliveryQueryRequestVO request, WaitCallback callback)
        {
            if (request == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数callback值为空");
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = request;
            waitCallStateVO.CallBack = callback;

            WaitCallback waitCallBack = new WaitCallback(QueryInfoState);            

            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);                

        }


        private void QueryInfoState(Object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数为空");
            }

            // Set before the callback runs, so a callback that throws is logged but not called
            // again with null.
            bool called = false;
            try
            {

                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)state;
                SaleDeliveryQueryRequestVO request = (SaleDeliveryQueryRequestVO)waitCallStateVO.RequestCondition;

                SaleDeliveryQueryResponseVO resultCollectionVO = QueryInfo(request);
                called = true;
                waitCallStateVO.CallBack(resultCollectionVO);
            }
            catch (Exception e)
            {                
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());              
                // A state of the wrong type gives null here, so no callback is made.
                WaitCallStateVO failedState = state as WaitCallStateVO;
                if (!called && failedState != null)
                {
                    failedState.CallBack(null);
                }
            }                        

        }

        private SaleDeliveryQueryResponseVO QueryInfo(SaleDeliveryQueryRequestVO request)
        {            
            // The request is sent unchanged over IssueCommunicate. A response of another type
            // throws InvalidCastException, which both wrappers log.
            SaleDeliveryQueryResponseVO queryResponse = (SaleDeliveryQueryResponseVO)BillMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(request);

            

            if (queryResponse == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询交收申请出错，返回包为空");
            }
            else if (queryResponse.Result.RetCode < 0)
            {
                // The response object itself is changed: the RetMessage the caller receives is
                // SysErrorCode's text for the code, not the server's text.
                queryResponse.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(queryResponse.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(String.Format("查询交收申请出错:{0}({1})", queryResponse.Result.RetMessage.ToString(), queryResponse.Result.RetCode.ToString()));
            }

            // Returned even when RetCode is negative, so callers must check it.
            return queryResponse;
        }
    }
}

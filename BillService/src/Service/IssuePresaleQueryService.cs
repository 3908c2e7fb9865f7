/*
 * Sends a caller-built presale query over IssueCommunicate and returns the PresaleQueryResponseVO,
 * synchronously or through a thread-pool callback. QueryInfo passes the request on unchanged and
 * returns null when no response arrives. On a negative RetCode it rewrites the message from
 * SysErrorCode and logs it. The async worker nests two try blocks so a failing query still reaches
 * the callback once, while a failing callback is only logged.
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
    public class IssuePresaleQueryService
    {
        public PresaleQueryResponseVO QueryServiceBySync(PresaleQueryRequestVO request)
        {
            if (request==null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }

            try
            {

                PresaleQueryResponseVO resultCollectionVO = QueryInfo(request);
                return resultCollectionVO;

            }
            catch (Exception e)
            {
              
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // The sync caller gets null on any exception, the same value as a missing
                // response.
                return null;
            }           
        }
        /// <summary>
        /// Returns once the work item is queued; the callback later runs on a pool thread.
        /// </summary>
        public void  QueryServiceByAsync(PresaleQueryRequestVO request, WaitCallback callback)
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

            // This outer block covers the casts and the callback call. A wrong state type or a
            // throwing callback is only logged, with no further callback call.
            try
            {

                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)state;
                PresaleQueryRequestVO request = (PresaleQueryRequestVO)waitCallStateVO.RequestCondition;

                PresaleQueryResponseVO resultCollectionVO;
                // The inner block catches only query failures, so the callback still runs once
                // after a failed query.
                try
                {
                    resultCollectionVO = QueryInfo(request);
                }
                catch (Exception queryException)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryException.Message.ToString());
                    resultCollectionVO = null;
                }
                // The result passed may be null, also when QueryInfo throws.
                waitCallStateVO.CallBack(resultCollectionVO);
            }
            catch (Exception e)
            {                
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());              
            }                        

        }

        private PresaleQueryResponseVO QueryInfo(PresaleQueryRequestVO request)
        {            
            // The request is sent unchanged; a response of another type throws
            // InvalidCastException in the cast.
            PresaleQueryResponseVO queryResponse = (PresaleQueryResponseVO)BillMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(request);

            

            if (queryResponse == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询交收申请出错，返回包为空");
            }
            else if (queryResponse.Result.RetCode < 0)
            {
                // Overwrites the returned RetMessage with SysErrorCode's text for the code's
                // string form before logging both.
                queryResponse.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(queryResponse.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(String.Format("查询交收申请出错:{0}({1})", queryResponse.Result.RetMessage.ToString(), queryResponse.Result.RetCode.ToString()));
            }

            // Returned even with a negative RetCode, so callers check RetCode to detect errors.
            return queryResponse;
        }
    }
}

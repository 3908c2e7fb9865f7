/*
 * Sends a caller-built exchange management request over IssueCommunicate and returns the
 * SaleExchangeManageResponseVO, synchronously or through a thread-pool callback. QueryInfo passes
 * the request on unchanged and returns null when no response arrives. On a negative RetCode it
 * rewrites the message from SysErrorCode and logs it. The async worker nests two try blocks to
 * keep a query failure apart from a callback failure: the inner one recovers, the outer one only
 * logs.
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
    public class IssueExchangeApplyService
    {
        public SaleExchangeManageResponseVO QueryServiceBySync(SaleExchangeManageRequestVO request)
        {
            if (request==null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }

            try
            {

                SaleExchangeManageResponseVO resultCollectionVO = QueryInfo(request);
                return resultCollectionVO;

            }
            catch (Exception e)
            {
              
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // The sync caller gets null on any exception, so null alone does not say whether a
                // response arrived.
                return null;
            }           
        }
        /// <summary>
        /// Returns once the work item is queued; the callback later runs on a pool thread.
        /// </summary>
        public void  QueryServiceByAsync(SaleExchangeManageRequestVO request, WaitCallback callback)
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

            // This outer block covers the casts and the callback call. A failure here is only
            // logged, so a wrong state type or a throwing callback leads to no further callback
            // call.
            try
            {

                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)state;
                SaleExchangeManageRequestVO request = (SaleExchangeManageRequestVO)waitCallStateVO.RequestCondition;

                SaleExchangeManageResponseVO resultCollectionVO;
                // The inner block catches only query failures, so the callback still runs exactly
                // once after the query throws.
                try
                {
                    resultCollectionVO = QueryInfo(request);
                }
                catch (Exception e)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                    resultCollectionVO = null;
                }
                // The callback receives null if QueryInfo throws or the response package is
                // empty.
                waitCallStateVO.CallBack(resultCollectionVO);
            }
            catch (Exception e)
            {                
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());              
            }                        

        }

        private SaleExchangeManageResponseVO QueryInfo(SaleExchangeManageRequestVO request)
        {            
            // The request is sent unchanged; a response of another type throws
            // InvalidCastException in the cast.
            SaleExchangeManageResponseVO queryResponse = (SaleExchangeManageResponseVO)BillMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(request);

            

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

            // Returned even with a negative RetCode, so callers inspect RetCode to detect errors.
            return queryResponse;
        }
    }
}

/*
 * Sends a caller-built exchange area query over IssueCommunicate and returns the
 * SaleExchangeAreaQueryResponseVO, synchronously or through a thread-pool callback. QueryInfo
 * passes the request on unchanged and returns null when no response arrives. On a negative RetCode
 * it rewrites the message from SysErrorCode and logs it. The async worker tracks whether the
 * callback is still owed, so it is called once on success or once with null after a failure.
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
    public class IssueExchangeAreaQueryService
    {
        public SaleExchangeAreaQueryResponseVO QueryServiceBySync(SaleExchangeAreaQueryRequestVO request)
        {
            if (request==null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }

            try
            {

                SaleExchangeAreaQueryResponseVO resultCollectionVO = QueryInfo(request);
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
        public void  QueryServiceByAsync(SaleExchangeAreaQueryRequestVO request, WaitCallback callback)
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

            // Holds the callback only while it is still owed; the catch block calls it with null
            // only if it is still set.
            WaitCallback pendingCallBack = null;
            try
            {

                // If state is not a WaitCallStateVO, this cast throws while pendingCallBack is
                // still null, so the error is only logged.
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)state;
                // Captured before the request cast, so a condition of the wrong type still leads
                // to a null callback.
                pendingCallBack = waitCallStateVO.CallBack;
                SaleExchangeAreaQueryRequestVO request = (SaleExchangeAreaQueryRequestVO)waitCallStateVO.RequestCondition;

                SaleExchangeAreaQueryResponseVO resultCollectionVO = QueryInfo(request);
                // The callback may receive null, also when the query throws.
                pendingCallBack = null;
                waitCallStateVO.CallBack(resultCollectionVO);
            }
            catch (Exception e)
            {                
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());              
                if (pendingCallBack != null)
                {
                    // Runs only for failures before the callback was reached. A callback that
                    // throws finds pendingCallBack already cleared, so it is not called again.
                    pendingCallBack(null);
                }
            }                        

        }

        private SaleExchangeAreaQueryResponseVO QueryInfo(SaleExchangeAreaQueryRequestVO request)
        {            
            // The request is sent unchanged; a response of another type throws
            // InvalidCastException in the cast.
            SaleExchangeAreaQueryResponseVO queryResponse = (SaleExchangeAreaQueryResponseVO)BillMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(request);

            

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

            // Returned even with a negative RetCode, so callers check RetCode themselves.
            return queryResponse;
        }
    }
}

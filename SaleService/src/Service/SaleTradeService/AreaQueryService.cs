/*
 * Sends an AreaQueryRequestVO built by the caller over the "SaleDelivery" channel and returns the
 * response, either synchronously or through the thread pool. It does not fill in user or session
 * data, so the request goes out exactly as given. On a negative RetCode, the server's message is
 * replaced with text looked up in SysErrorCode.
 */
using System;
using System.Threading;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleService.Service.SaleTradeService
{
    public class AreaQueryService
    {
        /// <summary>
        /// A null request throws ArgumentException to the caller. An exception from the query is
        /// logged and turned into a new, empty AreaQueryResponseVO instead of null, though
        /// QueryInfo itself can still return null.
        /// </summary>
        public AreaQueryResponseVO QueryServiceBySync(AreaQueryRequestVO request)
        {
            if (request == null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }
            try
            {
                AreaQueryResponseVO response = QueryInfo(request);

                return response;
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
                return new AreaQueryResponseVO();
            }
        }
        
        /// <summary>
        /// Argument errors throw here on the caller's thread, before anything is queued.
        /// </summary>
        public void QueryServiceByAsync(AreaQueryRequestVO request, WaitCallback callback)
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
            WaitCallback waitCallback = new WaitCallback(QueryInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// The null check sits outside the try, so its ArgumentException is not handled by the
        /// catch below. Failures inside the try skip the callback and are logged.
        /// </summary>
        private void QueryInfoState(object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)state;
                AreaQueryRequestVO requestVO = (AreaQueryRequestVO)waitCallStateVO.RequestCondition;

                AreaQueryResponseVO responseVO = QueryInfo(requestVO);

                waitCallStateVO.CallBack.Invoke(responseVO);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        private AreaQueryResponseVO QueryInfo(AreaQueryRequestVO request)
        {
            AreaQueryResponseVO response = (AreaQueryResponseVO)(SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(request));

            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("查询交收申请出错，返回包为空");
            }
            else
            {
                // A negative RetCode rewrites RetMessage from SysErrorCode, keyed by the code as a
                // string, so -1 looks up "-1", and then logs it. The response is returned either
                // way, or null when nothing came back.
                if (response.Result.RetCode < 0)
                {
                    response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                    SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询交收申请出错:{0}({1})",response.Result.RetMessage.ToString(),response.Result.RetCode.ToString()));
                }
            }
            return response;
        }
    }
}

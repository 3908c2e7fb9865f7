/*
 * Queries personal delivery addresses over "SaleDelivery", forwarding the caller's request object
 * as it is. Both entry points go through QueryInfo; the async one does so via QueryInfoState on a
 * pool thread, which hands the response to the callback. Null arguments throw ArgumentException,
 * while failures during the query are logged. A negative RetCode has its message rewritten from
 * SysErrorCode before the response is returned.
 */
using System;
using System.Threading;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using SYSCommon;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleService.Service.SaleTradeService
{
    /// <summary>
    /// 个人收获地址查询服务类
    /// </summary>
    public class PersonalDeliveryAddressQueryService
    {
        #region 同步查询个人收获地址
        /// <summary>
        /// 同步查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public PersonalDeliveryAddressQueryResponseVO QueryServiceBySync(PersonalDeliveryAddressQueryRequestVO request)
        {
            // A null request throws. An exception from QueryInfo yields a new empty response
            // rather than null.
            if (request == null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }
            try
            {
                return QueryInfo(request);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
                return new PersonalDeliveryAddressQueryResponseVO();
            }
        }
        #endregion

        #region 异步查询个人收获地址
        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="request"></param>
        /// <param name="callback"></param>
        public void QueryServiceByAsync(PersonalDeliveryAddressQueryRequestVO request, WaitCallback callback)
        {
            // Validation happens on the caller's thread before queuing, so these exceptions reach
            // the caller directly.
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
            WaitCallback queryInfoState = new WaitCallback(QueryInfoState);
            ThreadPool.QueueUserWorkItem(queryInfoState, waitCallStateVO);
        }

        /// <summary>
        /// 异步查询个人收货地址
        /// </summary>
        /// <param name="state"></param>
        private void QueryInfoState(Object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = state as WaitCallStateVO;
                PersonalDeliveryAddressQueryRequestVO request = waitCallStateVO.RequestCondition as PersonalDeliveryAddressQueryRequestVO;
                PersonalDeliveryAddressQueryResponseVO queryResponseVO = QueryInfo(request);
                // If QueryInfo or the callback throws, the exception is logged and the callback is
                // not called again with a fallback.
                waitCallStateVO.CallBack(queryResponseVO);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 具体操作
        /// <summary>
        /// 查询个人收货地址
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private PersonalDeliveryAddressQueryResponseVO QueryInfo(PersonalDeliveryAddressQueryRequestVO request)
        {
            // The request goes out exactly as supplied; user ID and session are not filled in by
            // this class.
            PersonalDeliveryAddressQueryResponseVO response = (PersonalDeliveryAddressQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询交收申请出错，返回包为空"));
            }
            else if (response.Result.RetCode < 0)
            {
                // The code is turned into a string to look up its message, for example -3 becomes
                // "-3". A null response skips this and is returned as null.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询交收申请出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
            }
            return response;
        }
        #endregion
    }
}

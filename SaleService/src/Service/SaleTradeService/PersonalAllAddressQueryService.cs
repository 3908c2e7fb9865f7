/*
 * Fetches all delivery address records over the "SaleDelivery" channel, sending the caller's
 * request object unchanged. QueryServiceBySync calls QueryInfo directly. QueryServiceByAsync
 * queues QueryInfoState on the thread pool, which calls QueryInfo and passes the response to the
 * callback. Null arguments raise ArgumentException rather than being logged. A failed response has
 * its message replaced from the local error-code table.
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
    /// 全部收货地址查询服务类
    /// </summary>
    public class PersonalAllAddressQueryService
    {
        #region 同步查询全部收货地址
        /// <summary>
        /// 同步查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public PersonalAllAddressQueryResponseVO QueryServiceBySync(PersonalAllAddressQueryRequestVO request)
        {
            // A null request throws to the caller. An exception during the query is logged and
            // turned into an empty response object rather than null, so a non-null result can
            // still carry no data.
            if (request == null)
            {
                throw new ArgumentException("同步查询所有地区出错，参数applyOutBillCoditionVO为空");
            }
            try
            {
                return QueryInfo(request);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
                return new PersonalAllAddressQueryResponseVO();
            }
        }
        #endregion

        #region 异步查询全部收货地址
        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="request"></param>
        /// <param name="callback"></param>
        public void QueryServiceByAsync(PersonalAllAddressQueryRequestVO request, WaitCallback callback)
        {
            // Both checks run on the calling thread, so these exceptions reach the caller before
            // anything is queued.
            if (request == null)
            {
                throw new ArgumentException("异步查询所有地区出错，参数为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询所有地区出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = request;
            waitCallStateVO.CallBack = callback;
            WaitCallback queryInfoState = new WaitCallback(QueryInfoState);
            ThreadPool.QueueUserWorkItem(queryInfoState, waitCallStateVO);
        }

        /// <summary>
        /// 异步查询全部收货地址
        /// </summary>
        /// <param name="state"></param>
        private void QueryInfoState(Object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步查询所有地区出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = state as WaitCallStateVO;
                PersonalAllAddressQueryRequestVO request = waitCallStateVO.RequestCondition as PersonalAllAddressQueryRequestVO;
                PersonalAllAddressQueryResponseVO allAddressQueryResponseVO = QueryInfo(request);
                // If QueryInfo or the callback throws, the error is only logged and the callback
                // is not called with any fallback value.
                waitCallStateVO.CallBack(allAddressQueryResponseVO);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 具体操作
        /// <summary>
        /// 查询全部收货地址
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private PersonalAllAddressQueryResponseVO QueryInfo(PersonalAllAddressQueryRequestVO request)
        {
            // No user ID or session is added here; the request goes out exactly as the caller
            // built it.
            PersonalAllAddressQueryResponseVO response = (PersonalAllAddressQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询所有地区出错，返回包为空"));
            }
            else if (response.Result.RetCode < 0)
            {
                // The server's message is overwritten by looking up the code as a string, for
                // example RetCode -3 is looked up as "-3". The response is returned in every case.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("查询所有地区出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
            }
            return response;
        }
        #endregion
    }
}

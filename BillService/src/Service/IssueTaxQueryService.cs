/*
 * Sends a caller-built sale tax query to the server, either blocking or on a thread-pool thread.
 * The request is forwarded as given, with no user ID or session added. It goes over
 * BillMemoryData's IssueCommunicate, while errors are still written to BillLogger. The result is a
 * SaleTaxQueryResponseVO or null. A negative RetCode still yields the response, so callers must
 * check Result.RetCode.
 */
using System;
using BillProtocol.Zenvovel.VO.SaleRequestVO;
using BillProtocol.Zenvovel.VO.SaleResponseVO;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    public class IssueTaxQueryService
    {
        //设置同步的方式查询税务信息
        public SaleTaxQueryResponseVO QueryServiceBySync(
            SaleTaxQueryRequestVO request)
        {
            // This check is outside the try block, so a null request throws to the caller rather
            // than returning null.
            if (request == null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }
            try
            {
                // A null response from QueryInfo is passed straight back to the caller, as a thrown
                // exception is.
                SaleTaxQueryResponseVO vo = this.QueryInfo(request);
                return vo;
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // Only the exception message is logged; the caller cannot tell this null from a
                // missing reply.
                return null;
            }
        }
        //设置异步的方式查询税务信息
        public void QueryServiceByAsync(
            SaleTaxQueryRequestVO request,
            System.Threading.WaitCallback callback)
        {
            if (request == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }

            // Both checks run on the caller's thread before queuing, so invalid arguments never
            // reach the pool thread.
            if (callback == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = request;
            waitCallState.CallBack = callback;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.QueryInfoState);

            // Returns immediately, and the callback runs later on a pool thread. Separate queries
            // may finish in any order.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }
        //异步调用的中间传参方法
        private void QueryInfoState(object state)
        {
            // QueryServiceByAsync always queues a non-null state, so this throw is not reached
            // through that path.
            if (state == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数为空");
            }
            WaitCallStateVO waitCallState = null;
            // Set just before the callback runs, so an exception thrown by the callback is logged
            // but does not trigger a second call with null.
            bool callbackInvoked = false;
            try
            {
                waitCallState = (WaitCallStateVO)state;
                SaleTaxQueryRequestVO request = (SaleTaxQueryRequestVO)waitCallState.RequestCondition;
                SaleTaxQueryResponseVO response = this.QueryInfo(request);
                callbackInvoked = true;
                waitCallState.CallBack(response);
            }
            catch (Exception e)
            {
                // On an exception before the callback runs, the error is logged and the callback
                // gets null, as for a missing response.
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                if (!callbackInvoked && waitCallState != null && waitCallState.CallBack != null)
                {
                    waitCallState.CallBack(null);
                }
            }
        }
        //查询税务信息的数据请求及返回数据
        private SaleTaxQueryResponseVO QueryInfo(
           SaleTaxQueryRequestVO request)
        {
            // A null reply casts to null without error; a reply of another type throws here and is
            // caught by the caller's catch block.
            SaleTaxQueryResponseVO response = (SaleTaxQueryResponseVO)
                BillMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询交收申请出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The code's string form selects the message; for example, -1 is looked up as
                // "-1". Zero and positive codes are left untouched and treated as success.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(
                    response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(
                    string.Format("查询交收申请出错:{0}({1})",
                    response.Result.RetMessage.ToString(),
                    response.Result.RetCode.ToString()));
            }
            return response;
        }
    }
}

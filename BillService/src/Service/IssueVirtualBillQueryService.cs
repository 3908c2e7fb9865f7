/*
 * Sends a caller-built virtual bill query to the server, either synchronously or through the
 * thread pool. The request object is forwarded unchanged over BillMemoryData's IssueCommunicate,
 * without adding the user's ID or session. Errors go to BillLogger. Callers receive a
 * SaleVirtualBillQueryResponseVO or null. A negative RetCode still returns the response with a
 * looked-up message, so callers must check Result.RetCode.
 */
using System;
using BillProtocol.Zenvovel.VO.SaleRequestVO;
using BillProtocol.Zenvovel.VO.SaleResponseVO;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    public class IssueVirtualBillQueryService
    {
        //设置同步的方式查询虚拟仓单
        public SaleVirtualBillQueryResponseVO QueryServiceBySync(
            SaleVirtualBillQueryRequestVO request)
        {
            // The null check runs before the try block, so the ArgumentException escapes to the
            // caller instead of becoming null.
            if (request == null)
            {
                throw new ArgumentException("同步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }
            try
            {
                // A null response from QueryInfo comes back to the caller as null, as an exception
                // does.
                SaleVirtualBillQueryResponseVO vo = this.QueryInfo(request);
                return vo;
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // The error is reduced to its message in the log; the caller sees only null.
                return null;
            }
        }
        //设置异步的方式查询虚拟仓单
        public void QueryServiceByAsync(
            SaleVirtualBillQueryRequestVO request,
            System.Threading.WaitCallback callback)
        {
            if (request == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数applyOutBillCoditionVO为空");
            }

            // Rejecting a null callback here lets the worker rely on having one, apart from its
            // own defensive check.
            if (callback == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = request;
            waitCallState.CallBack = callback;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.QueryInfoState);

            // Control returns once the work is queued, and the callback runs on a pool thread at
            // some later point. Separate calls may complete in any order.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }
        //异步调用的中间传参方法
        private void QueryInfoState(object state)
        {
            // The state queued by QueryServiceByAsync is never null, so this throw is not reached
            // through that path.
            if (state == null)
            {
                throw new ArgumentException("异步查询交收申请出错，参数为空");
            }
            // Flipped just before the callback, so a callback that throws is logged and not
            // invoked a second time with null.
            bool callbackInvoked = false;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)state;
                SaleVirtualBillQueryRequestVO request = (SaleVirtualBillQueryRequestVO)waitCallState.RequestCondition;
                SaleVirtualBillQueryResponseVO response = this.QueryInfo(request);
                callbackInvoked = true;
                waitCallState.CallBack(response);
            }
            catch (Exception e)
            {
                // An exception before the callback passes null, as for a missing packet.
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                WaitCallStateVO failedState = state as WaitCallStateVO;
                if (!callbackInvoked && failedState != null && failedState.CallBack != null)
                {
                    failedState.CallBack(null);
                }
            }
        }
        //查询虚拟仓单的数据请求及返回数据
        private SaleVirtualBillQueryResponseVO QueryInfo(
           SaleVirtualBillQueryRequestVO request)
        {
            // A missing reply casts to null and is logged below. A reply of the wrong type throws
            // InvalidCastException, which the callers catch.
            SaleVirtualBillQueryResponseVO response = (SaleVirtualBillQueryResponseVO)
                BillMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询交收申请出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The message is found by the code's string form. Codes of zero or above are
                // treated as success and returned untouched.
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

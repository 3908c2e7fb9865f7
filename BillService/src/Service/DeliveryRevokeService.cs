/*
 * Revokes a delivery application without blocking the caller. DeliveryRevokeByAsync checks its
 * arguments, packs the condition and callback into a WaitCallStateVO and queues
 * DeliveryRevokeState on the thread pool. That worker unpacks the state and has DeliveryRevoke
 * build a request from the current user's ID and session plus the application ID. DeliveryRevoke
 * sends the request over the IssueCommunicate channel, and the worker passes the response on to
 * the callback. A failure in the worker is logged and, if the callback has not yet run, reported
 * as a null response, so the callback runs at most once per request.
 */
using System;
using System.Threading;
using BillProtocol.Zenvovel.VO.SaleRequestVO;
using BillProtocol.Zenvovel.VO.SaleResponseVO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    /// <summary>
    /// 撤销交收申请服务类
    /// </summary>
    public class DeliveryRevokeService
    {
        /// <summary>
        /// Queues the revocation on the thread pool; the callback runs on a pool thread and only
        /// when no exception occurs.
        /// </summary>
        public void DeliveryRevokeByAsync(BillService.VO.DeliveryRevokeConditionVO deliveryRevokeConditionVO, WaitCallback callback)
        {
            if (deliveryRevokeConditionVO == null)
            {
                throw new ArgumentException("异步撤销交收申请出错，参数deliveryRevokeConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步撤销交收申请出错，参数callback值为空");
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = deliveryRevokeConditionVO;
            waitCallStateVO.CallBack = callback;

            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryRevokeState), waitCallStateVO);
        }

        private void DeliveryRevokeState(Object state)
        {
            if (state == null)
            {
                throw new ArgumentException("异步撤销交收申请出错，参数为空");
            }

            // Set just before the callback, so an exception thrown by the callback itself is
            // logged but does not bring a second call with null.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)state;
                // A RequestCondition of any other type makes this cast throw, which ends in the
                // catch and gives the callback null.
                BillService.VO.DeliveryRevokeConditionVO condition = (BillService.VO.DeliveryRevokeConditionVO)waitCallStateVO.RequestCondition;

                DeliveryRevokeResponseVO response = DeliveryRevoke(condition);
                called = true;
                waitCallStateVO.CallBack(response);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // The state is cast again because waitCallStateVO exists only inside the try
                // block; the result is null only if the state was not a WaitCallStateVO.
                WaitCallStateVO failedState = state as WaitCallStateVO;
                if (!called && failedState != null)
                {
                    failedState.CallBack(null);
                }
            }
        }

        private DeliveryRevokeResponseVO DeliveryRevoke(BillService.VO.DeliveryRevokeConditionVO deliveryRevokeConditionVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            // A missing current user is thrown as an exception, which the worker turns into a null
            // callback.
            if (userInfoVO == null)
            {
                throw new Exception("撤销交收申请出错，用户信息为空");
            }

            DeliveryRevokeRequestVO request = new DeliveryRevokeRequestVO();
            request.UserID = userInfoVO.UserID;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
            request.DeliveryApplyID = deliveryRevokeConditionVO.DeliveryApplyID;

            // Delivery protocols go through the delivery channel, as IssueDeliveryQueryService does.
            DeliveryRevokeResponseVO response = (DeliveryRevokeResponseVO)BillMemoryData.GetInstance().IssueCommunicate.GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("撤销交收申请出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // Only negative codes are errors. For example, RetCode -3 gets its text from
                // SysErrorCode under the key "-3" and is logged as message(-3). Codes of zero or
                // above come back unchanged.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(String.Format("撤销交收申请出错:{0}({1})", response.Result.RetMessage.ToString(), response.Result.RetCode.ToString()));
            }

            return response;
        }
    }
}

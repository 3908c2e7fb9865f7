/*
 * Cancels an out-bill application on a pool thread. LogoutOutBillByAsync validates its arguments,
 * stores the condition and callback in a WaitCallStateVO and queues LogoutOutBillInfoState. That
 * worker casts the state back, calls LogoutOutBill and hands the result to the callback.
 * LogoutOutBill builds a request from the current user's ID and session and the OutBillID, then
 * sends it through the BillCommunicate channel. For a negative RetCode it swaps in the
 * SysErrorCode message and logs it. Any exception in the worker is logged and, if the callback has
 * not yet run, answered with a null response.
 */
using System;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    /// <summary>
    /// Cancels one out-bill application. Like ConfirmDispatchFeeService it hands the whole response
    /// to the caller, who reads the result code.
    /// </summary>
    public class LogoutOutBillService
    {
        //设置异步的方式撤销出库申请
        public void LogoutOutBillByAsync(
            BillService.VO.LogoutOutBillConditionVO logoutOutBillConditionVO,
            System.Threading.WaitCallback callback)
        {
            if (logoutOutBillConditionVO == null)
            {
                throw new ArgumentException("异步撤销出库申请出错，参数logoutOutBillConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步撤销出库申请出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = logoutOutBillConditionVO;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.LogoutOutBillInfoState);

            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }

        /// <summary>
        /// Pool-thread worker; it unpacks the state object and sends the cancellation.
        /// </summary>
        private void LogoutOutBillInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步撤销出库申请出错，参数为空");
            }
            // Raised only after LogoutOutBill returns, so an exception from the callback is logged
            // without a second call with null.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // A condition of any other type fails this cast, and the callback then receives
                // null.
                BillService.VO.LogoutOutBillConditionVO m = (BillService.VO.LogoutOutBillConditionVO)waitCallState.RequestCondition;
                LogoutOutBillResponseVO vo = this.LogoutOutBill(m);
                called = true;
                waitCallState.CallBack(vo);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!called && failedState != null)
                {
                    failedState.CallBack(null);
                }
            }
        }

        private LogoutOutBillResponseVO LogoutOutBill(BillService.VO.LogoutOutBillConditionVO logoutOutBillConditionVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            // A missing current user becomes an exception, which the worker converts into a null
            // callback.
            if (userInfoVO == null)
            {
                throw new Exception("撤销出库申请出错，用户信息为空");
            }

            LogoutOutBillRequestVO request = new LogoutOutBillRequestVO();
            request.UserID = userInfoVO.UserID;
            request.OutBillID = logoutOutBillConditionVO.OutBillID;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            LogoutOutBillResponseVO response = (LogoutOutBillResponseVO)
                BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(request);
            // A null response is only logged and then returned, so the callback gets null here
            // just as it does after a thrown exception.
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("撤销出库申请出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // Example: RetCode -12 is looked up as the string "-12", and the logged line ends
                // with message(-12); codes of zero or above pass through untouched.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(
                    response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(
                    string.Format("撤销出库申请出错:{0}({1})",
                    response.Result.RetMessage.ToString(),
                    response.Result.RetCode.ToString()));
            }

            return response;
        }
    }
}

/*
 * Sends a dispatch-fee confirmation for one outgoing bill to the server, either blocking or on a
 * thread-pool thread. Both public entry points check their arguments on the calling thread and
 * then pass the condition to ConfirmDispatchFee. ConfirmDispatchFee reads the current user from
 * CommonMemoryData, builds the request and sends it through BillMemoryData's BillCommunicate. The
 * result is a ConfirmDispatchFeeResponseVO or null. A negative RetCode still comes back as a
 * response, so callers must check Result.RetCode themselves.
 */
using System;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace BillService.Service
{
    public class ConfirmDispatchFeeService
    {
        //设置同步的方式确定配送费
        public ConfirmDispatchFeeResponseVO ConfirmDispatchFeeBySync(
            BillService.VO.ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO)
        {
            // The null check sits outside the try block, so the ArgumentException reaches the
            // caller instead of being logged and turned into null.
            if (confirmDispatchFeeConditionVO == null)
            {
                throw new ArgumentException("同步确定配送费出错，参数confirmDispatchFeeConditionVO值为空");
            }

            try
            {
                ConfirmDispatchFeeResponseVO confirmDispatchFeeResponse = this.ConfirmDispatchFee(confirmDispatchFeeConditionVO);
                return confirmDispatchFeeResponse;
            }
            catch (Exception e)
            {
                // Only the exception message is logged here, not its stack trace.
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // An exception gives null, as a missing reply does.
                return null;
            }
        }

        //设置异步的方式确定配送费
        public void ConfirmDispatchFeeByAsync(
            BillService.VO.ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO,
            System.Threading.WaitCallback callback)
        {
            if (confirmDispatchFeeConditionVO == null)
            {
                throw new ArgumentException("异步确定配送费出错，参数confirmDispatchFeeConditionVO值为空");
            }

            // Both checks run before anything is queued, so bad arguments fail at once on the
            // caller's thread rather than later on a pool thread.
            if (callback == null)
            {
                throw new ArgumentException("异步确定配送费出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            waitCallState.RequestCondition = confirmDispatchFeeConditionVO;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.ConfirmDispatchFeeInfoState);

            // Returns as soon as the work is queued, and the callback later runs on a thread-pool
            // thread, not the caller's. Several queued confirmations may finish in any order.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }

        private void ConfirmDispatchFeeInfoState(object o)
        {
            // ConfirmDispatchFeeByAsync always queues a non-null state object, so this throw is
            // not reached through that path.
            if (o == null)
            {
                throw new ArgumentException("异步确定配送费出错，参数为空");
            }
            WaitCallStateVO waitCallState = null;
            // called is set just before the callback runs. If the callback itself throws, the
            // catch logs the error but does not invoke the callback a second time with null.
            bool called = false;
            try
            {
                waitCallState = (WaitCallStateVO)o;
                BillService.VO.ConfirmDispatchFeeConditionVO m = (BillService.VO.ConfirmDispatchFeeConditionVO)waitCallState.RequestCondition;
                ConfirmDispatchFeeResponseVO vo = this.ConfirmDispatchFee(m );
                // The callback may receive null when the server sent no packet, and it also
                // receives null if the confirmation throws.
                called = true;
                waitCallState.CallBack(vo);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                if (!called && waitCallState != null && waitCallState.CallBack != null)
                {
                    waitCallState.CallBack(null);
                }
            }
        }

        private ConfirmDispatchFeeResponseVO ConfirmDispatchFee(BillService.VO.ConfirmDispatchFeeConditionVO confirmDispatchFeeConditionVO)
        {
            // This throw, a missing UserLogoedInfo or a response of the wrong type for the cast
            // all end up in the callers' catch blocks, where the caller gets null.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("确定配送费出错，用户信息为空");
            }

            ConfirmDispatchFeeRequestVO request = new ConfirmDispatchFeeRequestVO();
            request.UserID = userInfoVO.UserID;
            request.OutBillID = confirmDispatchFeeConditionVO.OutBillID;
            request .SessionID = userInfoVO.UserLogoedInfo.SessionID;

            // A null reply casts to null without error and is only logged below.
            ConfirmDispatchFeeResponseVO response = (ConfirmDispatchFeeResponseVO)
                BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("确定配送费出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // RetMessage is overwritten with the text looked up for the code, so a RetCode of
                // -1 is looked up by the string "-1". Zero and positive codes count as success and
                // pass through untouched.
                response .Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(
                    response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(
                    string.Format("确定配送费出错:{0}({1})", 
                    response.Result.RetMessage.ToString(),
                    response.Result.RetCode.ToString()));
            }

            return response;
        }
    }
}

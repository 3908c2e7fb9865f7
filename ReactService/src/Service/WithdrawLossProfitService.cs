/*
 * Both public entry points end in WithdrawLossProfit, which builds a request from the condition
 * plus the current user's ID and session, sends it through the shared ReactMemoryData communicator
 * and replaces the message of a negative RetCode with local error text. The async path packs the
 * condition and callback into a WaitCallStateVO and queues it on the thread pool. The worker then
 * calls the sync method, so a request failure reaches the callback as an empty response rather
 * than as an exception.
 */
namespace ReactService.Service
{
    using ReactProtocol.Zenvovel.VO.ReactRequestVO;
    using ReactProtocol.Zenvovel.VO.ReactResponseVO;
    using ReactService.VO;
    using System;
    using System.Threading;

    /// <summary>
    /// Cancels the stop-loss and take-profit prices on a held position, synchronously or through
    /// the thread pool with a callback.
    /// </summary>
    public class WithdrawLossProfitService
    {
        /// <summary>
        /// Only a null condition throws to the caller. Any exception raised while building or
        /// sending the request, such as missing user info, is logged and replaced by a new empty
        /// response.
        /// </summary>
        public WithdrawLossProfitResponseVO WithdrawLossProfitBySync(WithdrawLossProfitConditionVO withdrawLossProfitConditionVO)
        {
            if (withdrawLossProfitConditionVO == null)
            {
                throw new ArgumentException("同步撤销持仓单止损止盈价出错，参数withdrawLossProfitConditionVO值为空");
            }
            try
            {
                return this.WithdrawLossProfit(withdrawLossProfitConditionVO);
            }
            catch (Exception exception)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(exception.Message.ToString());
                return new WithdrawLossProfitResponseVO();
            }
        }

        /// <summary>
        /// Both arguments are checked on the calling thread, so a null argument throws before
        /// anything is queued.
        /// </summary>
        public void WithdrawLossProfitByAsync(WithdrawLossProfitConditionVO withdrawLossProfitConditionVO, WaitCallback callBack)
        {
            if (withdrawLossProfitConditionVO == null)
            {
                throw new ArgumentException("异步撤销持仓单止损止盈价出错，参数withdrawLossProfitConditionVO值为空");
            }
            if (callBack == null)
            {
                throw new ArgumentException("异步撤销持仓单止损止盈价出错，参数callBack值为空");
            }
            SYSCommon.VO.CommonVO.WaitCallStateVO state = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            state.CallBack = callBack;
            state.RequestCondition = withdrawLossProfitConditionVO;
            WaitCallback callback = new WaitCallback(this.WithdrawLossProfitState);
            ThreadPool.QueueUserWorkItem(callback, state);
        }

        private void WithdrawLossProfitState(object o)
        {
            // Thrown on the pool thread outside the try block, so it is not logged here.
            if (o == null)
            {
                throw new ArgumentException("异步撤销持仓单止损止盈价出错，参数为空");
            }
            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO state = (SYSCommon.VO.CommonVO.WaitCallStateVO) o;
                WithdrawLossProfitConditionVO requestCondition = (WithdrawLossProfitConditionVO) state.RequestCondition;
                // Exceptions from the request are already caught inside WithdrawLossProfitBySync.
                // The catch below therefore sees a failed cast of o or an exception thrown by the
                // callback itself, and in neither case is the callback called again.
                WithdrawLossProfitResponseVO responseVO = this.WithdrawLossProfitBySync(requestCondition);
                // The callback may receive null when the server returned no packet, or an empty
                // response when the request threw; callers must check before reading Result.
                state.CallBack(responseVO);
            }
            catch (Exception exception)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(exception.Message.ToString());
            }
        }

        private WithdrawLossProfitResponseVO WithdrawLossProfit(WithdrawLossProfitConditionVO withdrawLossProfitReqVO)
        {
            // The current user is read when the request runs, not when it was queued.
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("撤销持仓单止损止盈价出错，用户信息为空");
            }
            WithdrawLossProfitRequestVO requestVO = new WithdrawLossProfitRequestVO();
            requestVO.UserID = userInfoVO.UserID;
            requestVO.WithdrawType = withdrawLossProfitReqVO.WithdrawType;
            requestVO.HoldID = withdrawLossProfitReqVO.HoldID;
            requestVO.CommodityID = withdrawLossProfitReqVO.CommodityID;
            // If the user has no UserLogoedInfo this line throws NullReferenceException, which
            // WithdrawLossProfitBySync logs and turns into an empty response.
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            WithdrawLossProfitResponseVO responseVO = (WithdrawLossProfitResponseVO) ReactService.ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(requestVO);
            // Unlike the query services, a null or error response is passed back as is, so the
            // caller can read RetCode and the local message.
            if (responseVO == null)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("撤销持仓单止损止盈价出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0L)
            {
                // For example, a RetCode of -1 gets the text SysErrorCode maps for "-1",
                // overwriting the server's message, while zero or positive codes keep the server's
                // text.
                responseVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("撤销持仓单止损止盈价出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            return responseVO;
        }
    }
}

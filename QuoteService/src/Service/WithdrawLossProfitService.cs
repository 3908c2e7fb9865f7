/*
 * Asks the quote server, for the logged-in user, to cancel stop-loss or stop-profit prices on a
 * held position, sending the condition's WithdrawType, HoldID and CommodityID. The synchronous and
 * asynchronous entry points both call WithdrawLossProfit and each catch its exceptions themselves,
 * logging them and substituting a new empty response. A missing reply yields null, and a negative
 * RetCode yields the server's response with its message replaced by locally looked-up text.
 */
using System;

using System.Threading;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using SYSCommon.Library;

namespace QuoteService.Service
{
    /// <summary>
    /// 撤销持仓单止损止盈价格
    /// </summary>
    public class WithdrawLossProfitService
    {
        /// <summary>
        /// 撤销持仓单止损止盈价格同步
        /// </summary>
        /// <param name="withdrawLossProfitConditionVO">撤销止损止盈价格参数</param>
        /// <returns>撤销返回结果</returns>
        public WithdrawLossProfitResponseVO WithdrawLossProfitBySync(WithdrawLossProfitConditionVO withdrawLossProfitConditionVO)
        {
            // Null is rejected up front as an ArgumentException; everything after it is caught and
            // logged.
            if (withdrawLossProfitConditionVO == null)
            {
                throw new ArgumentException("同步撤销持仓单止损止盈价出错，参数withdrawLossProfitConditionVO值为空");
            }
            try
            {
                WithdrawLossProfitResponseVO repVo = WithdrawLossProfit(withdrawLossProfitConditionVO);
                return repVo;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // A new empty response, not null, signals an exception, so callers cannot treat
                // non-null as success.
                return new WithdrawLossProfitResponseVO();
            }
        }

        /// <summary>
        /// 撤销持仓单止损止盈价异步
        /// </summary>
        /// <param name="withdrawLossProfitConditionVO">撤销止损止盈价格参数</param>
        /// <param name="callBack">撤销成功后回调参数</param>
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
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callBack;
            waitCallState.RequestCondition = withdrawLossProfitConditionVO;

            WaitCallback myCallback = new WaitCallback(WithdrawLossProfitState);
            // Returns once queued; the cancellation is sent later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(myCallback, waitCallState);
        }

        //止损止盈价格异步撤销方法
        private void WithdrawLossProfitState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步撤销持仓单止损止盈价出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                WithdrawLossProfitConditionVO withdrawLossProfitReqVO = (WithdrawLossProfitConditionVO)waitCallState.RequestCondition;
                WithdrawLossProfitResponseVO repVo;
                try
                {
                    // Calls WithdrawLossProfit directly and repeats the synchronous wrapper's
                    // catch here, so the callback is still notified when the request fails.
                    repVo = WithdrawLossProfit(withdrawLossProfitReqVO);
                }
                catch (Exception innerEx)
                {
                    QuoteMemoryData.GetInstance().QuoteLogger.Error(innerEx.Message.ToString());
                    repVo = new WithdrawLossProfitResponseVO();
                }

                // Invoked with null when no reply arrived and with a new empty response when an
                // exception was thrown.
                waitCallState.CallBack.Invoke(repVo);
            }
            catch (Exception ex)
            {
                // Reached only for a bad state object or an exception thrown by the callback; the
                // callback is not called again.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        //撤销持仓单止损止盈方法
        private WithdrawLossProfitResponseVO WithdrawLossProfit(WithdrawLossProfitConditionVO withdrawLossProfitReqVO)
        {
            //获取登录用户信息
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("撤销持仓单止损止盈价出错，用户信息为空");
            }

            //构建发送报文
            WithdrawLossProfitRequestVO reqVO = new WithdrawLossProfitRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.WithdrawType = withdrawLossProfitReqVO.WithdrawType;
            reqVO.HoldID = withdrawLossProfitReqVO.HoldID;
            reqVO.CommodityID = withdrawLossProfitReqVO.CommodityID;
            // Only WithdrawType, HoldID and CommodityID come from the condition; user and session
            // come from the current login.
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //接收返回结果
            WithdrawLossProfitResponseVO repVO = (WithdrawLossProfitResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(reqVO);
            if (repVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("撤销持仓单止损止盈价出错，返回包为空");
            }
            else if (repVO.Result.RetCode < 0)
            {
                // Negative codes are errors: the message is replaced with text looked up from the
                // code's string form and logged, and the response is still returned for the caller
                // to inspect.
                repVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(repVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("撤销持仓单止损止盈价出错：{0}({1})", repVO.Result.RetMessage, repVO.Result.RetCode.ToString()));
            }
            return repVO;
        }

    }
}

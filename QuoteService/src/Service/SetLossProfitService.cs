/*
 * Sets stop-loss and take-profit prices on one holding for the current user, either synchronously
 * or through a callback on a thread-pool thread. SetLossProfit builds the request from the
 * condition and the login's user ID and session, sends it on QuoteCommunicate, and translates
 * negative return codes for the log. The synchronous method turns exceptions into an empty
 * SetLossProfitResponseVO. The async worker calls SetLossProfit directly and catches failures
 * itself. It uses callBackInvoked to hand the callback an empty response on failure, so the
 * callback runs at most once.
 */
using System;
using System.Threading;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;

namespace QuoteService.Service
{
    /// <summary>
    /// 异步持仓单设置止损止盈价
    /// 内部业务流程：
    /// 1.构造设置止损止盈价request
    /// 2.调用通讯模块，发送request包
    /// 3.处理response
    /// 4.返回处理后的response
    /// </summary>
    public class SetLossProfitService
    {
        /// <summary>
        /// 同步持仓单设置止损止盈价
        /// </summary>
        /// <param name="setLossProfitConditionVO">条持仓单设置止损止盈价请求查询条件</param>
        /// <returns>持仓单设置止损止盈价查询结果</returns>
        public SetLossProfitResponseVO SetLossProfitBySync(SetLossProfitConditionVO setLossProfitConditionVO)
        {
            // 判断是否有请求查询条件
            if (null == setLossProfitConditionVO)
            {
                throw new ArgumentException("同步设置持仓单止损止盈价出错，参数setLossProfitConditionVO值为空");
            }
 
            try
            {
                // A null response from SetLossProfit is returned as null; only thrown exceptions
                // become an empty response.
                return SetLossProfit(setLossProfitConditionVO);
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new SetLossProfitResponseVO();
            }
        }

        /// <summary>
        /// 异步持仓单设置止损止盈价
        /// </summary>
        /// <param name="setLossProfitConditionVO">持仓单设置止损止盈价请求查询条件</param>
        /// <param name="callBack">回调函数</param>
        public void SetLossProfitByAsync(SetLossProfitConditionVO setLossProfitConditionVO, WaitCallback callBack)
        {
            // 判断是否有请求查询条件
            if (null == setLossProfitConditionVO)
            {
                throw new ArgumentException("异步设置持仓单止损止盈价出错，参数setLossProfitConditionVO值为空");
            }
            // 判断是否有回调函数
            if (null == callBack)
            {
                throw new ArgumentException("异步设置持仓单止损止盈价出错，参数callBack值为空");
            }

            // One state object carries both callBack and the condition, because the pool worker
            // receives a single argument.
            WaitCallStateVO setLossProfitState = new WaitCallStateVO();

            setLossProfitState.CallBack        = callBack;
            setLossProfitState.RequestCondition= setLossProfitConditionVO;

            WaitCallback setLossProfitStateInfo= new WaitCallback(SetLossProfitState);
            // The caller gets control back at once and sees the outcome only in callBack.
            ThreadPool.QueueUserWorkItem(setLossProfitStateInfo, setLossProfitState);
        }

        private void SetLossProfitState(object o)
        {
            // 判断是否有异步持仓单设置止损止盈价所需参数
            if (null == o)
            {
                throw new ArgumentException("异步设置持仓单止损止盈价出错，参数为空");
            }
            // The flag is set just before the callback runs. An exception caught after that point
            // came from the callback itself, so the fallback below skips calling a failing
            // callback a second time.
            bool callBackInvoked = false;
            try
            {
                WaitCallStateVO setLossProfitState                  = (WaitCallStateVO)o;

                SetLossProfitConditionVO setLossProfitConditionVO   = (SetLossProfitConditionVO)setLossProfitState.RequestCondition;
                // SetLossProfit is called directly rather than through SetLossProfitBySync, so its
                // exceptions reach this catch. A null response is still passed on to the callback
                // as null.
                SetLossProfitResponseVO setLossProfitResponseVO     = SetLossProfit(setLossProfitConditionVO);

                // 调用回调函数
                callBackInvoked = true;
                setLossProfitState.CallBack(setLossProfitResponseVO);
            }
            catch (Exception ex)
            {
                // 记录日志信息
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // The state is re-read with `as` because the local from the try block is out of
                // scope here. The null checks cover the case where the failure was the cast of o
                // itself.
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!callBackInvoked && null != failedState && null != failedState.CallBack)
                {
                    // The inner try keeps an exception from the fallback callback from escaping
                    // the worker; that exception is only logged.
                    try
                    {
                        failedState.CallBack(new SetLossProfitResponseVO());
                    }
                    catch (Exception callBackEx)
                    {
                        QuoteMemoryData.GetInstance().QuoteLogger.Error(callBackEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 发送持仓单设置止损止盈价请求
        /// </summary>
        /// <param name="setLossProfitReqVO">持仓单设置止损止盈价请求Vo</param>
        /// <returns>持仓单设置止损止盈价结果Vo</returns>
        private SetLossProfitResponseVO SetLossProfit(SetLossProfitConditionVO setLossProfitReqVO)
        {
            // With no logged-in user this throws. The sync path turns that into an empty response,
            // and the async path turns it into a fallback callback.
            UserInfoVO curUserInfo  = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (null == curUserInfo)
            {
                throw new Exception("设置持仓单止损止盈价出错，用户信息为空");
            }

            SetLossProfitRequestVO requestVO    = new SetLossProfitRequestVO();
            // Every condition field except CommodityName is copied into the request, alongside the
            // login's user ID and session.
            requestVO.UserID                    = curUserInfo.UserID;
            requestVO.StopLossPrice             = setLossProfitReqVO.StopLossPrice;
            requestVO.StopProfitPrice           = setLossProfitReqVO.StopProfitPrice;
            requestVO.BuySellType               = setLossProfitReqVO.BuySellType;
            requestVO.CommodityID               = setLossProfitReqVO.CommodityID;
            requestVO.HoldingID                 = setLossProfitReqVO.HoldingID;
            requestVO.SessionID                 = curUserInfo.UserLogoedInfo.SessionID;
            
            // The cast assumes a SetLossProfitResponseVO comes back. Any other type throws and is
            // handled like any other failure of this method.
            SetLossProfitResponseVO responseVO  = (SetLossProfitResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(requestVO);
            if (null == responseVO)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("设置持仓单止损止盈价出错，返回包为空");
                return responseVO;
            }
            else if (responseVO.Result.RetCode < 0)
            {
                // On a negative RetCode, RetMessage is replaced with the SysErrorCode text and
                // logged. The response is still returned, so callers must check RetCode.
                responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("设置持仓单止损止盈价出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }

            return responseVO;
        }
    }
}

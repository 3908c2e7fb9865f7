/*
 * Sets the stop-loss and take-profit prices on a holding. The prices, buy/sell type, commodity ID
 * and holding ID are copied into a request stamped with the current user's ID and session, which
 * is sent over the ReactCommunicate channel. The synchronous method wraps the private request call
 * and converts any exception into a logged error and an empty response. The asynchronous method
 * queues a pool work item that calls the synchronous method rather than the private one, so
 * exceptions from the request are already absorbed before the callback runs.
 */
using System;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService.VO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.Library;
using SYSCommon;

namespace ReactService.Service
{
    /// <summary>
    /// 设置持仓单止损止盈价服务类
    /// </summary>
    public class SetLossProfitService
    {
        /// <summary>
        /// 同步设置持仓单止损止盈价
        /// </summary>
        /// <param name="setLossProfitConditionVO">设置持仓单止损止盈价请求条件类</param>
        /// <returns>设置持仓单止损止盈价返回信息结果类</returns>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        public SetLossProfitResponseVO SetLossProfitBySync(SetLossProfitConditionVO setLossProfitConditionVO)
        {
            if (null == setLossProfitConditionVO)
            {
                throw new System.ArgumentException("同步设置持仓单止损止盈价出错，参数setLossProfitConditionVO值为空");
            }
            SetLossProfitResponseVO SetLossProfitResVO;
            try
            {
                // Errors such as a missing logged-in user surface as exceptions from SetLossProfit
                // and become an empty SetLossProfitResponseVO here. A null reply from the channel
                // is not an exception and is returned as null.
                SetLossProfitResVO = this.SetLossProfit(setLossProfitConditionVO);
            }
            catch (System.Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new SetLossProfitResponseVO();
            }
            
            return SetLossProfitResVO;
        }
        /// <summary>
        /// 异步设置持仓单止损止盈价 
        /// </summary>
        /// <param name="setLossProfitConditionVO">设置持仓单止损止盈价请求条件类</param>
        /// <param name="callBack">异步处理委托回调函数</param>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        public void SetLossProfitByAsync(SetLossProfitConditionVO setLossProfitConditionVO, WaitCallback callBack)
        {
            if (null == setLossProfitConditionVO)
            {
                throw new System.ArgumentException("异步设置持仓单止损止盈价出错，参数setLossProfitConditionVO值为空");
            }
            if (null == callBack)
            {
                throw new System.ArgumentException("异步设置持仓单止损止盈价出错，参数callBack值为空");
            }
            //设置线程池回调等待状态VO
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            // The state object carries both the caller's callback and the condition, which
            // SetLossProfitState casts back out on the pool thread.
            waitCallStateVO.CallBack = callBack;
            waitCallStateVO.RequestCondition = setLossProfitConditionVO;

            WaitCallback waitCallBack = new WaitCallback(this.SetLossProfitState);
            //加进线程池处理队列
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }
        /// <summary>
        /// 线程池标准回调方法之设置持仓单止损止盈价
        /// </summary>
        /// <param name="o">线程池等待回调状态信息VO类</param>
        ///		<REMARK>本方法没有对锁定状态进行检查，由调用者保证</REMARK>
        private void SetLossProfitState(object o)
        {
            // The async entry always passes a state object, so null arrives here only through some
            // other caller. The throw is outside the try and is not logged.
            if (null == o)
            {
                throw new System.ArgumentException("异步设置持仓单止损止盈价出错，参数为空");
            }
            
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SetLossProfitConditionVO setLossProfitConditionVO = (SetLossProfitConditionVO)waitCallStateVO.RequestCondition;

                // The callback runs on a pool thread; if the request throws it gets an empty response.
                SetLossProfitResponseVO accountQueryResVO = this.SetLossProfitBySync(setLossProfitConditionVO);
                //UI回调
                waitCallStateVO.CallBack(accountQueryResVO);
            }
            catch (System.Exception ex)
            {
                // What reaches this catch is mainly a failed cast of the state or condition, or an
                // exception thrown by the callback itself. It is logged and the callback is not
                // called again.
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 发送设置持仓单止损止盈价请求，返回交易前台返回包
        /// </summary>
        /// <param name="setLossProfitReqVO">设置持仓单止损止盈价请求条件类</param>
        /// <returns>设置持仓单止损止盈价响应信息类</returns>
        private SetLossProfitResponseVO SetLossProfit(SetLossProfitConditionVO setLossProfitReqVO)
        {
            #region 判定用户信息是否为空
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                throw new System.Exception("设置持仓单止损止盈价出错，用户信息为空");
            }
            #endregion

            #region 设置设置持仓单止损止盈价请求包
            // Prices and identifiers are copied from the condition as given; only UserID and
            // SessionID come from the login.
            SetLossProfitRequestVO setLossProfitRequestVO = new SetLossProfitRequestVO();
            setLossProfitRequestVO.UserID = userInfoVO.UserID;
            setLossProfitRequestVO.StopLossPrice = setLossProfitReqVO.StopLossPrice;
            setLossProfitRequestVO.StopProfitPrice = setLossProfitReqVO.StopProfitPrice;
            setLossProfitRequestVO.BuySellType = setLossProfitReqVO.BuySellType;
            setLossProfitRequestVO.CommodityID = setLossProfitReqVO.CommodityID;
            setLossProfitRequestVO.HoldingID = setLossProfitReqVO.HoldingID;
            setLossProfitRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            #endregion

            //调用通讯获得交易前台返回包
            SetLossProfitResponseVO SetLossProfitResVO = (SetLossProfitResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(setLossProfitRequestVO);
            // A null reply is logged and returned as null. For a negative RetCode, RetMessage is
            // replaced by SysErrorCode's text for the code's string form before the reply is
            // returned; for example, -1 is looked up as "-1".
            if (null == SetLossProfitResVO)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("设置持仓单止损止盈价出错，返回包为空");
            }
            else if (SetLossProfitResVO.Result.RetCode < 0)
            {
                SetLossProfitResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(SetLossProfitResVO.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error("设置持仓单止损止盈价出错：" + SetLossProfitResVO.Result.RetMessage + "(" + SetLossProfitResVO.Result.RetCode.ToString() + ")");
            }

            return SetLossProfitResVO;
        }
    }
}

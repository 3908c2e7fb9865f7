/*
 * Places a conditional order with the trading server, either on the caller's thread or on a
 * thread-pool thread that hands the reply to a callback. Both paths run ConditionOrder. It copies
 * the caller's condition into a request, adds the current user's ID and session from the shared
 * user data, and sends it over the communicator registered as "IssueTrader". A missing user or an
 * empty reply raises an exception inside ConditionOrder. The sync path then logs it and returns
 * null, and the async path logs it and calls the callback with null.
 */
using System;
using System.Threading;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service
{
    /// <summary>
    /// 条件下单
    /// </summary>
    public class ConditionOrderService
    {
        /// <summary>
        /// 条件下单(同步)
        /// </summary>
        /// <param name="conditionOrderConditionVO">条件下单条件类</param>
        /// <returns>条件下单返回结果类</returns>
        public ConditionOrderResponseVO ConditionOrderBySync(ConditionOrderConditionVO conditionOrderConditionVO)
        {
            // A null condition throws before the try block, so it reaches the caller instead of
            // being logged.
            if (conditionOrderConditionVO == null)
            {
                throw new ArgumentException("同步条件下单出错，参数conditionOrderConditionVO值为null");
            }
            try
            {
                ConditionOrderResponseVO conditionResultVO = ConditionOrder(conditionOrderConditionVO);
                return conditionResultVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // With no user or no reply the sync call returns null; a refused order comes back
                // as the server's reply with its negative RetCode.
                return null;
            }
        }
        /// <summary>
        /// 条件下单(异步)
        /// </summary>
        /// <param name="conditionOrderConditionVO">条件下单条件类</param>
        /// <param name="callback">回调委托</param>
        public void ConditionOrderByAsync(ConditionOrderConditionVO conditionOrderConditionVO, WaitCallback callback)
        {
            // Both arguments are checked here, on the caller's thread, so a bad call throws to the
            // caller rather than failing later on the worker thread.
            if (conditionOrderConditionVO == null)
            {
                throw new ArgumentException("异步条件下单出错，参数conditionOrderConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步条件下单出错，参数callback值为null");
            }
            // The condition and the callback travel together in one state object, which is the
            // single argument QueueUserWorkItem passes to ConditionOrderState.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = conditionOrderConditionVO;
            waitCallState.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(ConditionOrderState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }
        /// <summary>
        /// 条件下单(异步)
        /// </summary>
        /// <param name="waitCallback">waitCall状态</param>
        private void ConditionOrderState(object o)
        {
            if (o == null)
            {
                throw new Exception("异步条件下单出错,参数为空");
            }
            // This is set once the reply has arrived, so an exception thrown by the callback
            // itself is only logged and the callback is not called a second time with null.
            bool ordered = false;
            try
            {
                WaitCallStateVO waitState = (WaitCallStateVO)o;
                ConditionOrderConditionVO conditionOrderVO = (ConditionOrderConditionVO)waitState.RequestCondition;
                ConditionOrderResponseVO conditionResultVO = ConditionOrder(conditionOrderVO);
                ordered = true;
                waitState.CallBack(conditionResultVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // The soft cast avoids a second exception when the state object isn't a
                // WaitCallStateVO; in that case there is no callback to notify.
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!ordered && failedState != null && failedState.CallBack != null)
                {
                    failedState.CallBack(null);
                }
            }
        }
        /// <summary>
        /// 条件下单
        /// </summary>
        /// <param name="conditionOrderReqVO">条件下单条件类</param>
        /// <returns>条件下单返回结果类</returns>
        private ConditionOrderResponseVO ConditionOrder(ConditionOrderConditionVO conditionOrderReqVO)
        {
            // The user's ID and session come from the current login, not from the caller's
            // condition; every other request field is copied from the condition.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("条件下单出错，用户信息为空");
            }
            ConditionOrderRequestVO reqCondtionOrderVO = new ConditionOrderRequestVO();
            reqCondtionOrderVO.UserID = userInfo.UserID;
            reqCondtionOrderVO.BillTradeType = conditionOrderReqVO.BillTradeType;//大宗交易类型(空topten:成交排名,spotorder:盘中现货)
            reqCondtionOrderVO.BuySell = conditionOrderReqVO.BuySell;//买卖，0：买，1：卖
            reqCondtionOrderVO.CloseMode = conditionOrderReqVO.CloseMode;//自动平仓类型1自动平仓0不平仓
            reqCondtionOrderVO.ConCommodityID = conditionOrderReqVO.ConCommodityID;//条件品种
            reqCondtionOrderVO.ConditionPrice = conditionOrderReqVO.ConditionPrice;//条件价
            reqCondtionOrderVO.RemaindTime = conditionOrderReqVO.RemaindTime;//剩余时间(单位：秒)，当为定时条件时有效
            reqCondtionOrderVO.ConditionOperator = conditionOrderReqVO.ConditionOperator;//运算符
            reqCondtionOrderVO.CustomerID = conditionOrderReqVO.CustomerID;//投资者帐号
            reqCondtionOrderVO.AppointColsePrice = (double)conditionOrderReqVO.AppointColsePrice;//自动平仓预设价
            reqCondtionOrderVO.OrderConmmodityID = conditionOrderReqVO.OrderConmmodityID;//委托的品种
            reqCondtionOrderVO.OrderPrice = conditionOrderReqVO.OrderPrice;//委托的价格
            reqCondtionOrderVO.ConditionType = conditionOrderReqVO.ConditionType;//真实的条件类型
            reqCondtionOrderVO.OrderQuantity = conditionOrderReqVO.OrderQuantity;//下单量
            reqCondtionOrderVO.OrderType = conditionOrderReqVO.OrderType;//投机、套保，套保为1，投机为0
            reqCondtionOrderVO.SpecialOrderType = conditionOrderReqVO.SpecialOrderType;//成交类型是开仓，平仓，1:开仓，2:平仓
            reqCondtionOrderVO.AppointTimeFlag = conditionOrderReqVO.AppointTimeFlag;//1：用户指定，2：限当日有效
            reqCondtionOrderVO.FirmID = conditionOrderReqVO.FirmID;//会员编号
            reqCondtionOrderVO.TraderID = conditionOrderReqVO.TraderID;//交易员帐号
            reqCondtionOrderVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            // The reply is the return value of this call on the "IssueTrader" communicator. A
            // reply of another type makes the cast throw, which both public paths treat like any
            // other failure.
            ConditionOrderResponseVO repConditionOrderVO = (ConditionOrderResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(reqCondtionOrderVO);
            if (repConditionOrderVO == null)
            {
                throw new Exception("条件下单出错：返回包为空");
            }
            // A negative RetCode is stored for display and logged, and the reply is returned with
            // it.
            if (repConditionOrderVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", repConditionOrderVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(String.Format("条件下单错误：{0}({1})", repConditionOrderVO.Result.RetMessage, repConditionOrderVO.Result.RetCode));
            }
            return repConditionOrderVO;
        }
    }
}

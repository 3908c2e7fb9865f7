/*
 * Asks the "SaleTrader" communicator for the fee tied to a HoldNum, either blocking or queued on
 * the thread pool, and returns the whole response object. The sync method calls
 * HoldtoScoreFeeQueryInfo directly inside a try. The async method packs the condition and callback
 * into a WaitCallStateVO, which HoldtoScoreFeeQueryInfoState unpacks and passes on.
 * HoldtoScoreFeeQueryInfo needs a logged-in user in CommonMemoryData, whose ID and session go into
 * the request alongside HoldNum.
 */
using System;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

using SaleService.VO.SaleTradeVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;


using System.Threading;

namespace SaleService.Service.SaleTradeService
{
    public class HoldtoScoreFeeQueryService
    {
        /// <summary>
        /// Returns null when condition is null, when no user is logged in, when the reply is empty
        /// or when anything throws; otherwise it returns the response even if its RetCode is
        /// negative.
        /// </summary>
        public HoldtoScoreFeeQueryResponseVO HoldtoScoreFeeQueryBySync(HoldtoScoreFeeQueryConditionVO condition)
        {
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步存货转积分费用查询出错，参数condition值为null");
                return null;
            }
            try
            {
                return HoldtoScoreFeeQueryInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步货转积分费用查询出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        public void HoldtoScoreFeeQueryByAsync(HoldtoScoreFeeQueryConditionVO condition, WaitCallback callback)
        {
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步货转积分费用查询出错，参数为null");
                return;
            }
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.RequestCondition = condition;
            stateVO.CallBack = callback;
            // The worker runs later on a pool thread, so no result is available when this method
            // returns.
            WaitCallback callBack = new WaitCallback(HoldtoScoreFeeQueryInfoState);
            ThreadPool.QueueUserWorkItem(callBack, stateVO);
        }
        private void HoldtoScoreFeeQueryInfoState(object o)
        {
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                HoldtoScoreFeeQueryConditionVO condition = (HoldtoScoreFeeQueryConditionVO)stateVO.RequestCondition;
                HoldtoScoreFeeQueryResponseVO info = HoldtoScoreFeeQueryInfo(condition);
                // Invoked only if the cast and the query finish without throwing; info can still
                // be null.
                stateVO.CallBack.Invoke(info);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        private HoldtoScoreFeeQueryResponseVO HoldtoScoreFeeQueryInfo(HoldtoScoreFeeQueryConditionVO condition)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("货转积分费用查询出错，用户信息为空");
                return null;
            }
            HoldtoScoreFeeQueryRuquestVO requestVO = new HoldtoScoreFeeQueryRuquestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.HoldNum = condition.HoldNum;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            HoldtoScoreFeeQueryResponseVO responseVO = (HoldtoScoreFeeQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(requestVO);
            if (responseVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("货转积分费用查询出错，返回包为空");
            }
            else if (responseVO.Result.RetCode < 0L)
            {
                // For a negative RetCode, e.g. -2, the result is stored under "SaleTrader" before
                // logging, and the caller still gets responseVO to inspect.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", responseVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("货转积分费用查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
            }
            return responseVO;
        }
    }
}

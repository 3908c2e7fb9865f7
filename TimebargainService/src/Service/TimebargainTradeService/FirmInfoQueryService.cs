/*
 * Queries the current trader's fund details from the "TimebargainTrader" communicator, either
 * synchronously or on a thread-pool thread that passes the result to a callback. QueryFirmInfo
 * does the work and takes no condition. It returns the server's Result only when RetCode is zero
 * or more, and returns null for a missing user, a missing response or a negative code.
 * QueryFirmInfoBySync adds exception logging around it. The async path queues QueryFirmInfoState,
 * which calls QueryFirmInfo directly.
 */
using System;
using System.Threading;


using SYSCommon.VO.CommonVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using TimebargainService.Enum;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 交易商资金明细查询服务类
    /// </summary>
    public class FirmInfoQueryService
    {

        #region 交易商资金明细同步查询

        /// <summary>
        /// 交易商资金明细同步查询
        /// </summary>
        /// <returns>交易商资金明细返回对象</returns>
        public FirmInfoResultVO QueryFirmInfoBySync()
        {
            // Exceptions from QueryFirmInfo, for example from the communicator or from reading the
            // login record, are logged and returned as null, the same value a logged failure
            // gives.
            try
            {
                FirmInfoResultVO firmInfoResultVO = QueryFirmInfo();
                return firmInfoResultVO;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        #endregion

        #region 交易商资金明细异步查询

        /// <summary>
        /// 交易商资金明细异步查询
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QueryFirmInfoByAsync(WaitCallback callback)
        {
            // Without a callback the result would have nowhere to go, so nothing is queued.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();

            stateVO.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryFirmInfoState);
            // No RequestCondition is set because the query needs none; the call returns at once
            // and the result arrives later through callback.
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 交易商资金明细异步状态调用
        /// </summary>
        /// <param name="o">对象信息</param>
        private void QueryFirmInfoState(object o)
        {
            //判断参数的有效性
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                // QueryFirmInfo is called directly rather than through QueryFirmInfoBySync. If it
                // throws, the exception is logged below and the callback is not invoked, while a
                // logged failure inside it still reaches the callback as null.
                FirmInfoResultVO firmInfoResultVO = QueryFirmInfo();
                //执行回调方法
                stateVO.CallBack(firmInfoResultVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询交易商资金明细
        /// </summary>
        /// <returns>交易商资金明细返回对象</returns>
        private FirmInfoResultVO QueryFirmInfo()
        {
            //得到当前用户信息
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            // A missing current user is treated like any failed reply: it is logged and returns
            // null.
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细查询出错，用户信息为空");
                return null;
            }

            //组装请求包信息
            FirmInfoRequestVO firmInfoRequestVO = new FirmInfoRequestVO();

            firmInfoRequestVO.UserID = userInfo.UserID;

            firmInfoRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //得到返回包数据
            FirmInfoResponseVO firmInfoResponseVO =
                (FirmInfoResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[
                    "TimebargainTrader"].GetRepsonseVOByRequestVO(firmInfoRequestVO);

            // This stays null for a missing response or a negative RetCode, so callers get only a
            // successful Result or null.
            FirmInfoResultVO firmInfoResultVO = null;
            
            if (firmInfoResponseVO == null || firmInfoResponseVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交易商资金明细查询出错：返回包为空");
            }                
            else if (firmInfoResponseVO.Result.RetCode < 0)
            {
                // The failed Result is handed to SetRetMessage, and both the server message and
                // the numeric code are logged.
                TimebargainMemoryData.GetInstance().SetRetMessage(firmInfoResponseVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(
                    string.Format("交易商资金明细查询出错：{0}({1})",
                    firmInfoResponseVO.Result.RetMessage, firmInfoResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                firmInfoResultVO = firmInfoResponseVO.Result;
            }

            return firmInfoResultVO;
        }

        #endregion
    }
}

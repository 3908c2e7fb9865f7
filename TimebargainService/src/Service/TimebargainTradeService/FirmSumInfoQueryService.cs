/*
 * Fetches one summary funds record for the current user from the TimebargainTrader communicator,
 * blocking or on a thread-pool thread that passes the record to a caller's WaitCallback. Both
 * paths go through QueryFirmSumInfo, which builds the request from the user ID and session ID in
 * CommonMemoryData. The response's Result carries both the return code and the data, so on success
 * that same object is returned, and failures give null.
 */
using System;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using System.Threading;
using SYSCommon;

namespace TimebargainService.Service.TimebargainTradeService
{
    public class FirmSumInfoQueryService
    {
        /// <summary>
        /// 同步查询会员总资金信息
        /// </summary>
        /// <returns></returns>
        public FirmSumInfoResultVO QueryFirmSumInfoBySync()
        {            
            try
            {
                FirmSumInfoResultVO firmSumInfoVO = QueryFirmSumInfo();
                return firmSumInfoVO;
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// 异步查询会员总资金信息
        /// </summary>
        /// <param name="callback"></param>
        public void QueryFirmSumInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("会员总资金信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            //设置回调函数
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryFirmSumInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// There is no null check on o: a null state casts to null, the CallBack access then throws
        /// and the catch logs it, so nothing is called back. The callback is likewise skipped when
        /// the query throws.
        /// </summary>
        private void QueryFirmSumInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                FirmSumInfoResultVO firmSumInfoVO = QueryFirmSumInfo();
                waitCallStateVO.CallBack(firmSumInfoVO);
            }
            catch (Exception e)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(e.Message.ToString());
            }
        }

        private FirmSumInfoResultVO QueryFirmSumInfo()
        {
            // With no logged-in user no request is sent and null is returned.
            UserInfoVO sessionVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (sessionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("总资金信息查询出错，用户信息为空");
                return null;
            }
            FirmSumInfoRequestVO firmSumInfoReqVO = new FirmSumInfoRequestVO();            
            firmSumInfoReqVO.UserID = sessionVO.UserID;
            firmSumInfoReqVO.SessionID = sessionVO.UserLogoedInfo.SessionID;            
            FirmSumInfoResponseVO firmSumInfoResVO = (FirmSumInfoResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(firmSumInfoReqVO);
            FirmSumInfoResultVO firmSumInfoVO = null;
            // Null stays the answer for a missing packet or a negative RetCode; the latter also
            // stores the return message with SetRetMessage.
            if (firmSumInfoResVO == null || firmSumInfoResVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("总资金信息查询出错：返回包为空");
            }
            else if (firmSumInfoResVO.Result.RetCode < 0)
            {
                TimebargainMemoryData.GetInstance().SetRetMessage(firmSumInfoResVO.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("总资金信息查询出错：{0}({1})",firmSumInfoResVO.Result.RetMessage,firmSumInfoResVO.Result.RetCode.ToString()));          
            }      
            else
            {
                // On success the status object itself is the data handed back, so RetCode and
                // RetMessage travel with it.
                firmSumInfoVO = firmSumInfoResVO.Result;
            }
            return firmSumInfoVO;
        }
    }
}

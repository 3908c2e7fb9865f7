/*
 * Queries the current user's firm information through the "IssueTrader" communicator, either
 * synchronously or on a thread-pool thread that passes the result to a callback. Both entry points
 * call one private query. That query reads the logged-in user from common memory, sends the user's
 * ID and session ID, and unwraps the reply's Result. Failures are logged and give null. On the
 * async path the callback gets that null, but it is not called if an exception is thrown.
 */
using System;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service
{
    public class FirmInfoQueryService
    {
        /// <summary>
        /// Returns the firm result, or null when the query fails or throws; only the exception's
        /// message is logged.
        /// </summary>
        public FirmInfoResultVO QueryFirmInfoBySync()
        {
            try
            {
                FirmInfoResultVO firmInfoResultVO = QueryFirmInfo();
                return firmInfoResultVO;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Wraps the callback in a WaitCallStateVO and queues QueryFirmInfoState, so this method
        /// returns at once and the callback later runs on a thread-pool thread. A null callback is
        /// logged and nothing is queued.
        /// </summary>
        public void QueryFirmInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO waitCallStateVo = new WaitCallStateVO();
            waitCallStateVo.CallBack = callback;
            WaitCallback queryFirmInfoCallback = new WaitCallback(QueryFirmInfoState);
            ThreadPool.QueueUserWorkItem(queryFirmInfoCallback, waitCallStateVo);
        }

        private void QueryFirmInfoState(object o)
        {
            if (o == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                // The state object here is the WaitCallStateVO built in QueryFirmInfoByAsync.
                WaitCallStateVO waitCallerStateVOInfo = (WaitCallStateVO)o;
                FirmInfoResultVO firmInfoResultVO = QueryFirmInfo();
                waitCallerStateVOInfo.CallBack.Invoke(firmInfoResultVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns null when no user is logged in, when the reply or its Result is missing, or when
        /// RetCode is negative.
        /// </summary>
        private FirmInfoResultVO QueryFirmInfo()
        {
            //读内存
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息查询出错，用户信息为空");
                return null;
            }

            //请求包组包
            FirmInfoRequestVO firmInfoRequest = new FirmInfoRequestVO();
            firmInfoRequest.UserID = userInfoVO.UserID;
            firmInfoRequest.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            FirmInfoResponseVO firmInfoResponse = (FirmInfoResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(firmInfoRequest);
            FirmInfoResultVO firmInfoResultVO = null;

            if (firmInfoResponse == null || firmInfoResponse.Result == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员信息查询出错：返回包为空");
                return null;
            }
            // Only negative codes are errors: a RetCode of -1 passes the Result to SetRetMessage
            // under "IssueTrader" and yields null, while 0 returns the Result.
            if (firmInfoResponse.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", firmInfoResponse.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("会员信息查询出错：{0}({1})", firmInfoResponse.Result.RetMessage, firmInfoResponse.Result.RetCode.ToString()));
                return null;
            }
            else
            {
                firmInfoResultVO = firmInfoResponse.Result;
            }

            return firmInfoResultVO;
        }
    }
}

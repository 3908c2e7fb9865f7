/*
 * Fetches the firm's total-funds summary for the logged-in user from the "IssueTrader"
 * communicator, either on the calling thread or on a thread-pool thread that hands the result to a
 * caller's callback. Both public entry points go through QueryFirmSumInfo, which builds the
 * request from the current user's ID and session and turns the response into a result or null.
 * Failures are logged through IssueMemoryData's logger instead of being thrown to the caller.
 */
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
using IssueService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service.IssueTradeService
{
    /// <summary>
    /// 总资金查询服务
    /// </summary>
    public class FirmSumInfoQueryService
    {
        /// <summary>
        /// Returns the summary, or null when no user is logged in, the server sends nothing, the
        /// server reports a negative code, or an exception is raised; exceptions are logged, not
        /// rethrown.
        /// </summary>
        public FirmSumInfoResultVO QueryFirmSumInfoBySync()
        {
            try
            {
                FirmSumInfoResultVO firmSumInfoResultVO = QueryFirmSumInfo();
                return firmSumInfoResultVO;
            }
            catch (System.Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns at once; the query runs later on the thread pool and the callback receives the
        /// result, which may be null. With a null callback nothing is queued.
        /// </summary>
        public void QueryFirmSumInfoByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("会员总资金信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(QueryFirmSumInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// Thread-pool worker; o is the WaitCallStateVO queued by QueryFirmSumInfoByAsync. If the
        /// query or the callback throws, the exception is only logged and the callback is not
        /// called again.
        /// </summary>
        private void QueryFirmSumInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                FirmSumInfoResultVO firmSumInfoResultVO = QueryFirmSumInfo();
                waitCallStateVO.CallBack(firmSumInfoResultVO);
            }
            catch (System.Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }

        }

        private FirmSumInfoResultVO QueryFirmSumInfo()
        {
            UserInfoVO currentUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (currentUserInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("总资金信息查询出错，用户信息为空");
                return null;
            }

            FirmSumInfoRequestVO firmSumInfoRequestVO = new FirmSumInfoRequestVO();
            firmSumInfoRequestVO.UserID = currentUserInfoVO.UserID;
            firmSumInfoRequestVO.SessionID = currentUserInfoVO.UserLogoedInfo.SessionID;

            // Blocking request and response through the communicator registered under
            // "IssueTrader"; the cast expects it to answer this request with a
            // FirmSumInfoResponseVO.
            FirmSumInfoResponseVO firmSumInfoResponseVO = (FirmSumInfoResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(firmSumInfoRequestVO);
            FirmSumInfoResultVO firmSumInfoResultVO = null;
            if (firmSumInfoResponseVO == null || firmSumInfoResponseVO.Result == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("总资金信息查询出错：返回包为空");
            }
            else if (firmSumInfoResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode is a server-side failure: SetRetMessage stores the result
                // under "IssueTrader" so its message can be shown elsewhere, and null is returned.
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", firmSumInfoResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("总资金信息查询出错：{0}({1})", firmSumInfoResponseVO.Result.RetMessage, firmSumInfoResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                firmSumInfoResultVO = firmSumInfoResponseVO.Result;
            }

            return firmSumInfoResultVO;
        }
    }
}

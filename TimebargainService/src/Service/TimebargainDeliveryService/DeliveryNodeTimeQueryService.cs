/*
 * Fetches the delivery trading-session list for the logged-in user from the "TimebargainDelivery"
 * communicator, either on the calling thread or on a thread-pool worker. Both paths end in
 * QueryDeliveryNodeTimeInfo. The async entry packs the callback into a WaitCallStateVO,
 * QueryDeliveryNodeTimeInfoState unpacks it and runs the sync query, and the sync query wraps the
 * request in a catch-all. Failures are logged, and error results from the server are also passed
 * to SetRetMessage. On those failures the caller receives an empty list.
 */
namespace TimebargainService.Service.TimebargainDeliveryService
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using SYSCommon;
    using TimebargainService.VO.TimebargainDeliveryVO;
    using UtilCommon;

    /// <summary>
    /// 交收交易节信息查询服务
    /// </summary>
    public class DeliveryNodeTimeQueryService
    {
        #region 公共方法
        /// <summary>
        /// 同步查询交收交易节信息
        /// </summary>
        /// <returns>交收交易节信息集合</returns>
        public List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO.DeliveryNodeTimeResultCollectionVO> QueryDeliveryNodeTimeBySync()
        {
            List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO.DeliveryNodeTimeResultCollectionVO> repListDeliveryNode;

            try
            {
                // Exceptions from the request land in the catch below, such as a missing
                // communicator entry, a null UserLogoedInfo or a response of another type.
                repListDeliveryNode = this.QueryDeliveryNodeTimeInfo();
                return repListDeliveryNode;
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
                // Exceptions become an empty list, so sync callers cannot tell a failure from an
                // empty result except through the log.
                return new List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO.DeliveryNodeTimeResultCollectionVO>();
            }
        }

        /// <summary>
        /// 异步查询交收交易节信息
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void QueryDeliveryNodeTimeByAsync(WaitCallback callback)
        {
            // Without a callback nothing is queued and nothing is reported back; only the log
            // records it.
            if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息异步查询出错，参数callback值为null");
                return;
            }

            // The state object carries the callback to the worker thread. RequestCondition stays
            // unset because this query takes no condition.
            SYSCommon.VO.CommonVO.WaitCallStateVO callState = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            callState.CallBack = callback;
            WaitCallback queryDeliveryNodeStateCallback = new WaitCallback(this.QueryDeliveryNodeTimeInfoState);
            // Returns at once. The query and the callback run later on a thread-pool thread, so a
            // callback that touches thread-bound state must switch threads itself.
            ThreadPool.QueueUserWorkItem(queryDeliveryNodeStateCallback, callState);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 开启新线程查询交收交易节信息
        /// </summary>
        /// <param name="o">SYSCommon.VO.CommonVO.WaitCallStateVO</param>
        private void QueryDeliveryNodeTimeInfoState(object o)
        {
            // A failed query is logged and the callback gets an empty list, as the sync query
            // returns.
            if (o == null)
            {
                // With no state there is no callback to reach, so the worker only logs and exits.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息异步查询出错，参数o值为null");
                return;
            }

            try
            {
                // A state of another type throws InvalidCastException here, which the catch below
                // logs.
                SYSCommon.VO.CommonVO.WaitCallStateVO callState = (SYSCommon.VO.CommonVO.WaitCallStateVO)o;
                // Goes through the sync wrapper, so request exceptions are already turned into an
                // empty list before the callback sees them.
                List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO.DeliveryNodeTimeResultCollectionVO> repListDeliveryNode = this.QueryDeliveryNodeTimeBySync();
                // The callback runs inside this try, so an exception it throws is caught and only
                // logged.
                callState.CallBack(repListDeliveryNode);
            }
            catch (Exception exp)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(exp.Message.ToString());
            }
        }

        /// <summary>
        /// 交收交易节信息处理方法
        /// </summary>
        /// <returns>交收交易节信息集</returns>
        private List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO.DeliveryNodeTimeResultCollectionVO> QueryDeliveryNodeTimeInfo()
        {
            // The current login supplies both user ID and session ID; with no logged-in user the
            // request is never sent.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息查询出错，用户信息为空");
                return new List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO.DeliveryNodeTimeResultCollectionVO>();
            }

            TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO.DeliveryNodeTimeQueryRequestVO reqDeliveryNodeTime = new TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO.DeliveryNodeTimeQueryRequestVO();
            reqDeliveryNodeTime.UserID = userInfo.UserID;
            reqDeliveryNodeTime.SessionID = userInfo.UserLogoedInfo.SessionID;
            //调用交易服务
            TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO.DeliveryNodeTimeQueryResponseVO repDeliveryNodeTime = (TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO.DeliveryNodeTimeQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(reqDeliveryNodeTime);
            
            // Starts empty, so both failure branches below return an empty list.
            var repListDeliveryNode = new List<TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO.DeliveryNodeTimeResultCollectionVO>();
            
            // The null checks come first so that the RetCode test below only runs on a response
            // that arrived.
            if (repDeliveryNodeTime == null || repDeliveryNodeTime.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收交易节信息查询出错：返回包为空");
            }
            else if (repDeliveryNodeTime.Result.RetCode < 0)
            {
                // A negative RetCode marks a server error: the result goes to SetRetMessage and is
                // logged with message and code, as in "…：message(-1)".
                TimebargainMemoryData.GetInstance().SetRetMessage(repDeliveryNodeTime.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("交收交易节信息查询出错：{0}({1})", repDeliveryNodeTime.Result.RetMessage, repDeliveryNodeTime.Result.RetCode.ToString()));
            }
            else
            {
                // A RetCode of zero or more counts as success, and the server's collection is
                // returned directly.
                repListDeliveryNode = repDeliveryNodeTime.ResultList.ResultCollection;
            }
            
            return repListDeliveryNode;
        }
        #endregion
    }
}

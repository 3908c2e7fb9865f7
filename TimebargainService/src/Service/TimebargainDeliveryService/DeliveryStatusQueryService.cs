/*
 * Queries the current user's delivery status from the server, either directly or on a thread-pool
 * thread that reports through a callback. Both paths go through QueryDeliveryStatus. It reads the
 * current user and session from CommonMemoryData and sends a request over the communicator
 * registered under "TimebargainDelivery" in the shared TimebargainMemoryData instance. It returns
 * the reply's Result only when RetCode is zero or higher. Each failure (no user, empty reply,
 * negative code or thrown exception) is logged and becomes null, so callers and callbacks must
 * treat null as failure.
 */
using System;
using System.Threading;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainDeliveryResultVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    /// <summary>
    /// 交收状态查询服务
    /// </summary>
    public class DeliveryStatusQueryService
    {
        /// <summary>
        /// 交收状态查询同步服务
        /// </summary>
        /// <returns></returns>
        public DeliveryStatusQueryResultVO QueryDeliveryStatusBySync()
        {
            // Exceptions from building or sending the request are caught here and reported only
            // through the log, so the caller gets null, the same as for a rejected query.
            try
            {
                DeliveryStatusQueryResultVO resultVO = this.QueryDeliveryStatus();

                return resultVO;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 交收状态查询异步服务
        /// </summary>
        /// <param name="callback"></param>
        public void QueryDeliveryStatusByAsync(WaitCallback callback)
        {
            #region 判断参数集合
            //判断回调函数是否为空
            if (null == callback)
            {
                // Without a callback there is nowhere to deliver the result, so nothing is queued
                // and the call returns with only this log entry.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收状态异步查询出错，参数callback值为null");
                return;
            }
            #endregion

            // Only the callback is stored in the state object; the query takes no input, so
            // RequestCondition is left unset.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallbackAdv = new WaitCallback(QueryDeliveryStatusState);
            ThreadPool.QueueUserWorkItem(waitCallbackAdv, waitCallStateVO);
        }

        /// <summary>
        /// 交收状态查询异步服务状态
        /// </summary>
        /// <param name="o"></param>
        private void QueryDeliveryStatusState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // Runs on a pool thread and calls the sync wrapper, so a failed query reaches the
                // callback as null instead of escaping; the surrounding catch covers the cast and
                // exceptions thrown by the callback itself.
                DeliveryStatusQueryResultVO resultVO = this.QueryDeliveryStatusBySync();
                waitCallStateVO.CallBack(resultVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 发送交收状态查询服务
        /// </summary>
        /// <returns></returns>
        private DeliveryStatusQueryResultVO QueryDeliveryStatus()
        {
            #region 检验输入参数
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收状态查询出错，用户信息为空");
                return null;
            }
            #endregion

            #region 拼装Request对象
            DeliveryStatusQueryRequestVO reqObj = new DeliveryStatusQueryRequestVO();
            reqObj.UserID = userInfo.UserID;
            reqObj.SessionID = userInfo.UserLogoedInfo.SessionID;
            #endregion

            //发送Request,获取Response
            DeliveryStatusQueryResponseVO resObj = (DeliveryStatusQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainDelivery"].GetRepsonseVOByRequestVO(reqObj);
            DeliveryStatusQueryResultVO resultVO = null;
            #region 检查响应
            // An empty reply and a reply without a Result are handled the same way.
            if (null == resObj || null == resObj.Result)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("交收状态查询出错：返回包为空");
                return null;
            }
            else if (resObj.Result.RetCode < 0)
            {
                // SetRetMessage replaces RetMessage with the locally looked-up text for the code
                // before logging, so a reply with code -3 is logged as that text followed by
                // "(-3)".
                TimebargainMemoryData.GetInstance().SetRetMessage(resObj.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("交收状态查询出错：{0}({1})", resObj.Result.RetMessage, resObj.Result.RetCode));
                return null;
            }
            //设置返回值
            else
            {
                // Zero and positive codes both count as success, and only the Result part is
                // handed back, not the response wrapper.
                resultVO = resObj.Result;
            }
            #endregion

            return resultVO;
        }
    }
}

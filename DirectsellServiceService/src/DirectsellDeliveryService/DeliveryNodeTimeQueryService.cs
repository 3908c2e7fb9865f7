/*
 * Retrieves the delivery trading-session time list for the logged-in user, either synchronously or
 * by handing the list to a WaitCallback on a thread-pool thread. There is no query condition. Both
 * paths reach QueryDeliveryNodeTimeInfo, which builds a request from the current user's UserID and
 * SessionID, sends it through the "DirectsellDelivery" communicator and returns an empty list
 * after logging on each failure it checks. The async state object carries only the callback, since
 * there is no condition to pass.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;
using SYSCommon.VO.CommonVO;
using DirectsellService.Service;
using DirectsellService.VO.DirectsellDeliveryVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    /// <summary>
    /// 交收节信息查询类
    /// </summary>
    public class DeliveryNodeTimeQueryService
    {
        /// <summary>
        /// 同步查交收交易节信息
        /// </summary>
        /// <returns>查询结果</returns>
        public List<DeliveryNodeTimeResultCollectionVO> QueryDeliveryNodeTimeBySync()
        {
            // Exceptions from the request, such as a failed cast of the response, become an empty
            // list here, so the sync caller does not see them.
            try
            {
                return this.QueryDeliveryNodeTimeInfo();
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return new List<DeliveryNodeTimeResultCollectionVO>();
            }
        }

        /// <summary>
        /// 异步查交收交易节信息
        /// </summary>
        public void QueryDeliveryNodeTimeByAsync(WaitCallback callback)
        {
            // A null callback is logged and nothing is queued, so no request is sent.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收交易节信息异步查询出错，参数callback值为null");
                return;
            }

            WaitCallStateVO objWaitState = new WaitCallStateVO();
            objWaitState.CallBack = callback;

            // The method returns once the work item is queued; the result arrives later on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.QueryDeliveryNodeTimeInfoState), objWaitState);
        }

        /// <summary>
        /// 异步查交收交易节信息
        /// </summary>
        /// <param name="o">等待回调状态</param>
        private void QueryDeliveryNodeTimeInfoState(object o)
        {
            // The async entry point always queues a non-null state, so this guard returns without
            // calling back.
            if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收交易节信息异步查询出错，参数o值为null");
                return;
            }

            // Set just before the callback so that an exception thrown by the callback is not
            // followed by a second call with an empty list.
            bool blnCallbackInvoked = false;
            try
            {
                // An exception during the query is logged; the callback then gets an empty list.
                WaitCallStateVO objWaitState = (WaitCallStateVO)o;

                // The private query is called directly so that its exceptions are caught here and
                // reported to the callback as an empty list.
                List<DeliveryNodeTimeResultCollectionVO> ListCommodityDataResult =
                    this.QueryDeliveryNodeTimeInfo();

                blnCallbackInvoked = true;
                objWaitState.CallBack(ListCommodityDataResult);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // The as cast yields null if the state is not a WaitCallStateVO, and that skips
                // the fallback callback.
                WaitCallStateVO objFailState = o as WaitCallStateVO;
                if (!blnCallbackInvoked && objFailState != null && objFailState.CallBack != null)
                {
                    objFailState.CallBack(new List<DeliveryNodeTimeResultCollectionVO>());
                }
            }
        }

        /// <summary>
        /// 查询交收交易节信息
        /// </summary>
        /// <returns>交收交易节信息结果列表</returns>
        private List<DeliveryNodeTimeResultCollectionVO> QueryDeliveryNodeTimeInfo()
        {
            // 获取用户信息
            UserInfoVO objUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // No current user means there is no UserID or SessionID to send, so an empty list is
            // returned without a request.
            if (objUserInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收交易节信息查询出错，用户信息为空");
                return new List<DeliveryNodeTimeResultCollectionVO>();
            }

            // 设置交收交易节信息查询请求包
            DeliveryNodeTimeQueryRequestVO objDeliveryNodeTimeRequestVO = new DeliveryNodeTimeQueryRequestVO();
            // Only the user's identity fields are set; no filter field is set on this request.
            objDeliveryNodeTimeRequestVO.UserID = objUserInfoVO.UserID;
            objDeliveryNodeTimeRequestVO.SessionID = objUserInfoVO.UserLogoedInfo.SessionID;

            // 获得交收交易节信息查询返回包
            DeliveryNodeTimeQueryResponseVO objDeliveryNodeTimeResponseVO =
                (DeliveryNodeTimeQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"]
                .GetRepsonseVOByRequestVO(objDeliveryNodeTimeRequestVO);
            // Starts empty so that the null-response, error-code and missing-list branches all
            // return an empty list rather than null.
            List<DeliveryNodeTimeResultCollectionVO> ListDeliveryNodeTimeVO = new List<DeliveryNodeTimeResultCollectionVO>();
            if (objDeliveryNodeTimeResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收交易节信息查询出错：返回包为空");
            }
            else if (objDeliveryNodeTimeResponseVO.Result.RetCode < 0)
            {
                // On a negative RetCode, SetRetMessage stores the server's Result so its message
                // stays available through DirectsellMemoryData after the empty list is returned.
                DirectsellMemoryData.GetInstance().SetRetMessage(objDeliveryNodeTimeResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(string.Format(
                    "交收交易节信息查询出错：{0}({1})",
                    objDeliveryNodeTimeResponseVO.Result.RetMessage,
                    objDeliveryNodeTimeResponseVO.Result.RetCode.ToString()));
            }
            else if (objDeliveryNodeTimeResponseVO.ResultList == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("交收交易节信息查询出错：返回包为空");
            }
            else
            {
                // Reached only when the response exists, RetCode is 0 or above, and ResultList is
                // non-null.
                ListDeliveryNodeTimeVO = objDeliveryNodeTimeResponseVO.ResultList.ResultCollection;
            }

            return ListDeliveryNodeTimeVO;
        }

    }
}

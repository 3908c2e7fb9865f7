/*
 * Cancels a gage application for a commodity by sending a cancel request through the communicator
 * registered as "DirectsellTrader" rather than "DirectsellDelivery". GageApplyCancel builds a new
 * request from the current user's ID and session plus the caller's CommodityID and ApplicationQty.
 * GageApplyCancelBySync turns exceptions into null. GageApplyCancelByAsync queues
 * GageApplyCancelState on the thread pool with the callback and request in a WaitCallStateVO, and
 * that method passes the sync result to the callback.
 */
using System;
using System.Threading;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    public class GageApplyCancelService
    {
        #region 撤销抵顶记录

        #region 同步撤销抵顶记录
        /// <summary>
        /// 同步撤销抵顶记录
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public GageApplyCancelResponseVO GageApplyCancelBySync(GageApplyCancelRequestVO req)
        {
            // A null req makes GageApplyCancel throw when it reads CommodityID, provided a user is
            // logged in. That exception is logged here and null is returned.
            try
            {
                return GageApplyCancel(req);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }
        #endregion 同步撤销抵顶记录

        #region 异步撤销抵顶记录
        /// <summary>
        /// 异步撤销抵顶记录
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback">回调函数</param>
        public void GageApplyCancelByAsync(GageApplyCancelRequestVO req, WaitCallback callback)
        {
            // Only the callback is checked. A null request is still queued and ends in a callback
            // with null.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("撤销抵顶记录异步出错，参数callback值为null");
                return;
            }
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            // The caller's request object is carried only to supply CommodityID and ApplicationQty
            // on the worker thread.
            waitCallState.RequestCondition = req;
            ThreadPool.QueueUserWorkItem(new WaitCallback(GageApplyCancelState), waitCallState);
        }

        /// <summary>
        /// 异步撤销抵顶记录
        /// </summary>
        /// <param name="o"></param>
        private void GageApplyCancelState(Object o)
        {
            // With no state object there is no callback to report to, so the work ends after
            // logging.
            if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("撤销抵顶记录异步出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                GageApplyCancelRequestVO req = (GageApplyCancelRequestVO)waitCallState.RequestCondition;
                // GageApplyCancelBySync catches its own exceptions, so this catch mainly sees a
                // failed cast or an exception from the callback, which is only logged, not
                // retried.
                GageApplyCancelResponseVO gageApplyCancelResponseVO = GageApplyCancelBySync(req);
                waitCallState.CallBack(gageApplyCancelResponseVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }
        #endregion 异步撤销抵顶记录

        #region GageApplyCancelService内部方法
        /// <summary>
        /// 撤销抵顶记录
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        private GageApplyCancelResponseVO GageApplyCancel(GageApplyCancelRequestVO req)
        {
            // With no logged-in user nothing is sent and null is returned.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("撤销抵顶记录出错，用户信息为空");
                return null;
            }
            // A fresh request is built instead of sending req, so UserID and SessionID always come
            // from the logged-in user and only CommodityID and ApplicationQty come from the
            // caller.
            GageApplyCancelRequestVO gageApplyCancelRequestVO = new GageApplyCancelRequestVO();
            gageApplyCancelRequestVO.UserID = userInfoVO.UserID;
            gageApplyCancelRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            gageApplyCancelRequestVO.CommodityID = req.CommodityID;
            gageApplyCancelRequestVO.ApplicationQty = req.ApplicationQty;
            // The reply must be a GageApplyCancelResponseVO, or the cast throws and the sync
            // wrapper returns null.
            GageApplyCancelResponseVO gageApplyCancelResponseVO = (GageApplyCancelResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(gageApplyCancelRequestVO);
            if (gageApplyCancelResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("撤销抵顶记录出错：返回包为空");
            }
            else if (gageApplyCancelResponseVO.Result.RetCode < 0)
            {
                DirectsellMemoryData.GetInstance().SetRetMessage(gageApplyCancelResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("撤销抵顶记录错误：{0}({1})", gageApplyCancelResponseVO.Result.RetMessage, gageApplyCancelResponseVO.Result.RetCode.ToString()));
            }
            // Returned in every branch, so a negative Result.RetCode must still be checked by the
            // caller.
            return gageApplyCancelResponseVO;
        }
        #endregion GageApplyCancelService内部方法

        #endregion 撤销抵顶记录
    }
}

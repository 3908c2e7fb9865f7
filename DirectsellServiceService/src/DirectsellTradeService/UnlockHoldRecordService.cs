/*
 * Submits an unlock-hold request for the logged-in user over the "DirectsellTrader" communicator,
 * either blocking or on a thread-pool worker that reports through a WaitCallback. UnlockHoldRecord
 * copies CommodityID and Quantity from the caller's UnlockHoldRecordRequestVO into a fresh request
 * of the same type and fills UserID and SessionID from the current login. Any user or session set
 * by the caller is therefore replaced. A negative RetCode is logged and passed to SetRetMessage,
 * but the response is still returned for the caller to inspect.
 */
using System;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO;
using System.Threading;

namespace DirectsellService.Service.DirectsellTradeService {
    /// <summary>
    /// 解仓申请
    /// 功能说明:解仓申请
    /// 创建开始：2008-07-21
    /// 创建结束：2008-07-21
    /// 版本:V1.0.0
    /// </summary>
    public class UnlockHoldRecordService {
        /// <summary>
        /// 解仓申请同步
        /// </summary>
        /// <param name="req">请求参数</param>
        /// <returns>返回解仓申请响应结果</returns>
        public UnlockHoldRecordResponseVO UnlockHoldRecordBySync(UnlockHoldRecordRequestVO req) {
            // Exceptions, including a null req dereferenced in UnlockHoldRecord, are logged by
            // message and reported as null.
            try {

                return UnlockHoldRecord(req);
            } catch (Exception ex) {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 解仓申请异步
        /// </summary>
        /// <param name="req">请求参数</param>
        /// <param name="callback">回调函数</param>
        public void UnlockHoldRecordByAsync(UnlockHoldRecordRequestVO req, WaitCallback callback) {
            // Only the callback is checked; req goes to the worker unchecked.
            if (callback == null) {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("解仓申请异步出错，参数callback值为null");
                return;
            }

            // The state pairs callback and request; UnlockHoldRecordState casts RequestCondition
            // back to UnlockHoldRecordRequestVO.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = req;
            // Returns at once; the request and the callback run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(UnlockHoldRecordState), state);
        }

        private void UnlockHoldRecordState(object o) {
            // A null state is only logged; with no state there is no callback to call.
            if (o == null) {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("解仓申请异步出错，参数o值为null");
                return;
            }
            //执行方法
            try {
                WaitCallStateVO newState = (WaitCallStateVO)o;
                UnlockHoldRecordRequestVO req = (UnlockHoldRecordRequestVO)newState.RequestCondition;
                UnlockHoldRecordResponseVO result = UnlockHoldRecordBySync(req);
                // The callback also receives null when there is no logged-in user or no response,
                // or when the request throws.
                newState.CallBack(result);
            } catch (Exception ex) {
                // Reached when a cast fails or the callback throws; the callback is not called
                // from here.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 解仓申请
        /// </summary>
        /// <param name="req">请求参数</param>
        /// <returns>返回解仓申请响应结果</returns>
        private UnlockHoldRecordResponseVO UnlockHoldRecord(UnlockHoldRecordRequestVO req) {
            // With no logged-in user nothing is sent and null is returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null) {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("解仓申请出错，用户信息为空");
                return null;
            }
            // A new request object is built instead of sending req, so only CommodityID and
            // Quantity come from the caller, and user and session always come from the current
            // login.
            UnlockHoldRecordRequestVO reqVO = new UnlockHoldRecordRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.CommodityID = req.CommodityID;
            reqVO.Quantity = req.Quantity;
            // Sent on the "DirectsellTrader" channel rather than the delivery one; the response is
            // cast to UnlockHoldRecordResponseVO, and a different type throws, which the
            // synchronous method turns into null.
            UnlockHoldRecordResponseVO resVO = (UnlockHoldRecordResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellTrader"].GetRepsonseVOByRequestVO(reqVO);
            if (resVO == null) {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("解仓申请出错：返回包为空");
                return null;
            } else if (resVO.Result.RetCode < 0) {
                // A negative RetCode, for example -1, is recorded through SetRetMessage and logged
                // with its message and code, and the response is still returned.
                DirectsellMemoryData.GetInstance().SetRetMessage(resVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("解仓申请错误：{0}({1})", resVO.Result.RetMessage, resVO.Result.RetCode.ToString()));
            }
            return resVO;
        }
    }
}

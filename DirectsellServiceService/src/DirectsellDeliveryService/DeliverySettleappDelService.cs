/*
 * Cancels a delivery application identified by applyID, either synchronously or by passing the
 * response to a WaitCallback on a thread-pool thread. DeliverySettleappDel builds the request from
 * the current user's UserID and SessionID plus the condition's applyID, and sends it through the
 * "DirectsellDelivery" communicator. The response comes back unchanged, so callers check both for
 * null and for a negative Result.RetCode. The async worker calls the sync wrapper, so its callback
 * receives null on exceptions.
 */
using System;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using SYSCommon.VO.CommonVO;
using DirectsellService.VO.DirectsellDeliveryVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{
    /// <summary>
    /// 删除交收申请服务
    /// </summary>
    public class DeliverySettleappDelService
    {
        /// <summary>
        /// 同步删除交收申请
        /// </summary>
        /// <param name="DeliverySettleappDelConditionVO">查询条件</param>
        /// <returns>查询结果</returns>
        public DeliverySettleappDelResponseVO DeliverySettleappDelBySync(DeliverySettleappDelConditionVO DeliverySettleappDelConditionVO)
        {
            // Any exception, including one from a null condition when a user is logged in, is
            // logged and turned into null.
            try
            {
                return this.DeliverySettleappDel(DeliverySettleappDelConditionVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // Null also results from no current user or no response, so only the log tells
                // these cases apart.
                return null;
            }
        }

        /// <summary>
        /// 异步删除交收申请
        /// </summary>
        /// <param name="DeliverySettleappDelConditionVO">查询条件</param>
        public void DeliverySettleappDelByAsync(DeliverySettleappDelConditionVO DeliverySettleappDelConditionVO, WaitCallback callback)
        {
            // A null callback stops the method before anything is queued, so no cancel request is
            // sent.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步申请取消出错，参数callback值为空");
                return;
            }

            WaitCallStateVO objWaitState = new WaitCallStateVO();
            objWaitState.CallBack = callback;
            objWaitState.RequestCondition = DeliverySettleappDelConditionVO;
            // The method returns once the item is queued; the cancel runs later on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.DeliverySettleappDelState), objWaitState);
        }

        /// <summary>
        /// 异步删除
        /// </summary>
        /// <param name="o">等待回调状态</param>
        private void DeliverySettleappDelState(object o)
        {
            try
            {
                // An exception in the cancel request is logged, and the callback receives null.
                WaitCallStateVO objWaitState = (WaitCallStateVO)o;
                DeliverySettleappDelConditionVO DeliverySettleappDelConditionVO =
                    (DeliverySettleappDelConditionVO)(objWaitState.RequestCondition);

                // Going through the sync wrapper means request exceptions are already converted to
                // null.
                DeliverySettleappDelResponseVO objDeliverySettleappDelResponseVO =
                    this.DeliverySettleappDelBySync(DeliverySettleappDelConditionVO);

                // If the callback throws, the catch below logs it and no second call is made.
                objWaitState.CallBack(objDeliverySettleappDelResponseVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收申请删除
        /// </summary>
        /// <returns>查询结果返回包</returns>
        private DeliverySettleappDelResponseVO DeliverySettleappDel(DeliverySettleappDelConditionVO DeliverySettleappDelConditionVO)
        {
            // 获取用户信息
            UserInfoVO objUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // Without a current user there is no identity to send, so nothing is cancelled and
            // null is returned.
            if (objUserInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请取消查询出错，用户信息为空");
                return null;
            }

            // 设置交收申请请求包
            DeliverySettleappDelRequestVO objDeliverySettleappDelRequestVO = new DeliverySettleappDelRequestVO();
            objDeliverySettleappDelRequestVO.UserID = objUserInfoVO.UserID;
            objDeliverySettleappDelRequestVO.SessionID = objUserInfoVO.UserLogoedInfo.SessionID;
            // applyID is the only field taken from the condition.
            objDeliverySettleappDelRequestVO.applyID = DeliverySettleappDelConditionVO.applyID;
            // 获得交收申请返回包
            DeliverySettleappDelResponseVO objDeliverySettleappDelResponseVO =
                (DeliverySettleappDelResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"]
                .GetRepsonseVOByRequestVO(objDeliverySettleappDelRequestVO);
            if (objDeliverySettleappDelResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请取消出错，返回包为空");
            }
            else if (objDeliverySettleappDelResponseVO.Result.RetCode < 0)
            {
                // On a negative RetCode the Result is kept in DirectsellMemoryData, and the error
                // response is still returned to the caller.
                DirectsellMemoryData.GetInstance().SetRetMessage(objDeliverySettleappDelResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(string.Format(
                    "申请取消出错：{0}({1})",
                    objDeliverySettleappDelResponseVO.Result.RetMessage,
                    objDeliverySettleappDelResponseVO.Result.RetCode.ToString()));
            }

            // At this point the result is null only when the communicator returned no response.
            return objDeliverySettleappDelResponseVO;
        }
    }
}

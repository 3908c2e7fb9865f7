/*
 * Submits a new delivery application built from the caller's condition, either synchronously or by
 * passing the response to a WaitCallback on a thread-pool thread. DeliverySettleappAdd copies the
 * commodity, direction, quantity and warehouse-receipt fields onto a request, adds the current
 * user's UserID and SessionID, and sends it through the "DirectsellDelivery" communicator. The
 * response is returned as received. A negative RetCode is logged and stored in
 * DirectsellMemoryData, while null signals no user, no response or an exception. The async worker
 * calls the sync wrapper, so failures reach its callback as null.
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
    /// 添加交收申请服务
    /// </summary>
    public class DeliverySettleappAddService
    {
        /// <summary>
        /// 同步添加交收申请
        /// </summary>
        /// <param name="DeliverySettleappAddConditionVO">查询条件</param>
        /// <returns>查询结果</returns>
        public DeliverySettleappAddResponseVO DeliverySettleappAddBySync(DeliverySettleappAddConditionVO DeliverySettleappAddConditionVO)
        {
            // With a logged-in user, a null condition throws when its fields are copied, and the
            // catch below returns null.
            try
            {
                return this.DeliverySettleappAdd(DeliverySettleappAddConditionVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // Callers cannot tell this null apart from the no-user or no-response cases; the
                // details are only in the log.
                return null;
            }
        }

        /// <summary>
        /// 异步添加交收申请
        /// </summary>
        /// <param name="DeliverySettleappAddConditionVO">查询条件</param>
        public void DeliverySettleappAddByAsync(DeliverySettleappAddConditionVO DeliverySettleappAddConditionVO, WaitCallback callback)
        {
            // Only the callback is checked; a null condition is still queued and produces a null
            // response later.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步申请添加出错，参数callback值为空");
                return;
            }

            WaitCallStateVO objWaitState = new WaitCallStateVO();
            objWaitState.CallBack = callback;
            objWaitState.RequestCondition = DeliverySettleappAddConditionVO;
            // The single state object carries both the callback and the condition to the worker.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.DeliverySettleappAddState), objWaitState);
        }

        /// <summary>
        /// 异步添加
        /// </summary>
        /// <param name="o">等待回调状态</param>
        private void DeliverySettleappAddState(object o)
        {
            try
            {
                // If the request throws, it is logged and the callback receives null.
                WaitCallStateVO objWaitState = (WaitCallStateVO)o;
                DeliverySettleappAddConditionVO DeliverySettleappAddConditionVO =
                    (DeliverySettleappAddConditionVO)(objWaitState.RequestCondition);

                // The sync wrapper catches exceptions from the request, so this call returns null
                // instead of throwing.
                DeliverySettleappAddResponseVO objDeliverySettleappAddResponseVO =
                    this.DeliverySettleappAddBySync(DeliverySettleappAddConditionVO);

                // The callback also receives error responses, so it must check Result.RetCode as
                // well as null.
                objWaitState.CallBack(objDeliverySettleappAddResponseVO);
            }
            catch (Exception ex)
            {
                // Reached only if the cast of o fails or the callback throws; in both cases no
                // further callback is made.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交收申请增加
        /// </summary>
        /// <returns>查询结果返回包</returns>
        private DeliverySettleappAddResponseVO DeliverySettleappAdd(DeliverySettleappAddConditionVO DeliverySettleappAddConditionVO)
        {
            // 获取用户信息
            UserInfoVO objUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // No request is sent without a current user, since UserID and SessionID come from it.
            if (objUserInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请添加查询出错，用户信息为空");
                return null;
            }

            // 设置交收申请请求包
            DeliverySettleappAddRequestVO objDeliverySettleappAddRequestVO = new DeliverySettleappAddRequestVO();
            objDeliverySettleappAddRequestVO.UserID = objUserInfoVO.UserID;
            objDeliverySettleappAddRequestVO.SessionID = objUserInfoVO.UserLogoedInfo.SessionID;
            // The fields are copied one to one with no checks here, so the values sent are exactly
            // those in the condition.
            objDeliverySettleappAddRequestVO.commodityID = DeliverySettleappAddConditionVO.commodityID;
            objDeliverySettleappAddRequestVO.commodityName = DeliverySettleappAddConditionVO.commodityName;
            objDeliverySettleappAddRequestVO.BuySellFlag = DeliverySettleappAddConditionVO.BuySellFlag;
            objDeliverySettleappAddRequestVO.DidingQty = DeliverySettleappAddConditionVO.DidingQty;
            objDeliverySettleappAddRequestVO.AllQuantity = DeliverySettleappAddConditionVO.AllQuantity;
            objDeliverySettleappAddRequestVO.NormalQuantity = DeliverySettleappAddConditionVO.NormalQuantity;
            objDeliverySettleappAddRequestVO.DidingWarehouseReceipt = DeliverySettleappAddConditionVO.DidingWarehouseReceipt;
            objDeliverySettleappAddRequestVO.NormalWarehouseReceipt = DeliverySettleappAddConditionVO.NormalWarehouseReceipt;
            // 获得交收申请返回包
            DeliverySettleappAddResponseVO objDeliverySettleappAddResponseVO =
                (DeliverySettleappAddResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"]
                .GetRepsonseVOByRequestVO(objDeliverySettleappAddRequestVO);
            if (objDeliverySettleappAddResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("申请添加出错，返回包为空");
            }
            else if (objDeliverySettleappAddResponseVO.Result.RetCode < 0)
            {
                // A negative RetCode marks failure. SetRetMessage keeps the server's Result in
                // DirectsellMemoryData, and the response is still returned.
                DirectsellMemoryData.GetInstance().SetRetMessage(objDeliverySettleappAddResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(string.Format(
                    "申请添加出错：{0}({1})",
                    objDeliverySettleappAddResponseVO.Result.RetMessage,
                    objDeliverySettleappAddResponseVO.Result.RetCode.ToString()));
            }

            // At this point the result is null only when no response came back; otherwise the
            // response is returned whether it succeeded or not.
            return objDeliverySettleappAddResponseVO;
        }
    }
}

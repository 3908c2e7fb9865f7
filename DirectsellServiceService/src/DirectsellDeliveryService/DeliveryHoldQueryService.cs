/*
 * Queries the user's delivery holdings for a commodity and returns the raw
 * DeliveryHoldQueryResponseVO, either synchronously or through a WaitCallback on a thread-pool
 * thread. Both paths go through DeliveryHoldQuery, which builds the request from the current user
 * in CommonMemoryData and sends it through the "DirectsellDelivery" communicator. Unlike the
 * list-based queries, failures show up as null. A server error still returns the response object,
 * carrying its negative RetCode.
 */
using System;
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
    /// 持仓查询服务
    /// </summary>
    public class DeliveryHoldQueryService
    {
        /// <summary>
        /// 同步持仓查询
        /// </summary>
        /// <param name="DeliveryHoldQueryConditionVO">查询条件</param>
        /// <returns>查询结果</returns>
        public DeliveryHoldQueryResponseVO DeliveryHoldQueryBySync(DeliveryHoldQueryConditionVO DeliveryHoldQueryConditionVO)
        {
            // The condition is not checked for null. With a logged-in user, a null condition
            // throws when commodityID is read, and the catch turns that into a null result.
            try
            {
                return this.DeliveryHoldQuery(DeliveryHoldQueryConditionVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // Null can mean an exception, no current user or no response. Callers must check
                // both for null and for a negative Result.RetCode.
                return null;
            }
        }

        /// <summary>
        /// 异步持仓查询
        /// </summary>
        /// <param name="DeliveryHoldQueryConditionVO">查询条件</param>
        public void DeliveryHoldQueryByAsync(DeliveryHoldQueryConditionVO DeliveryHoldQueryConditionVO, WaitCallback callback)
        {
            // Only the callback is checked; a null condition is still queued and fails later on
            // the worker.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步持仓查询出错，参数callback值为空");
                return;
            }

            WaitCallStateVO objWaitState = new WaitCallStateVO();
            objWaitState.CallBack = callback;
            objWaitState.RequestCondition = DeliveryHoldQueryConditionVO;
            // The worker receives objWaitState as its single argument and unpacks both fields from
            // it.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.DeliveryHoldQueryState), objWaitState);
        }

        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="o">等待回调状态</param>
        private void DeliveryHoldQueryState(object o)
        {
            // Set just before the callback so that, if the callback throws after a successful
            // query, it is not called again with null.
            bool blnCallbackInvoked = false;
            try
            {
                WaitCallStateVO objWaitState = (WaitCallStateVO)o;
                DeliveryHoldQueryConditionVO DeliveryHoldQueryConditionVO =
                    (DeliveryHoldQueryConditionVO)(objWaitState.RequestCondition);

                // Called directly, not through the sync wrapper, so an exception reaches the catch
                // and is reported to the callback as null.
                DeliveryHoldQueryResponseVO objDeliveryHoldResponseVO =
                    this.DeliveryHoldQuery(DeliveryHoldQueryConditionVO);

                blnCallbackInvoked = true;
                objWaitState.CallBack(objDeliveryHoldResponseVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                // The type test also covers a null state, in which case no callback is made.
                if (!blnCallbackInvoked && o is WaitCallStateVO && ((WaitCallStateVO)o).CallBack != null)
                {
                    ((WaitCallStateVO)o).CallBack(null);
                }
            }
        }

        /// <summary>
        /// 交收持仓查询
        /// </summary>
        /// <returns>查询结果返回包</returns>
        private DeliveryHoldQueryResponseVO DeliveryHoldQuery(DeliveryHoldQueryConditionVO DeliveryHoldQueryConditionVO)
        {
            // 获取用户信息
            UserInfoVO objUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            // Without a current user the request cannot carry UserID and SessionID, so null is
            // returned and nothing is sent.
            if (objUserInfoVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("持仓查询查询出错，用户信息为空");
                return null;
            }

            // 设置持仓查询请求包
            DeliveryHoldQueryRequestVO objEditBalanceRequestVO = new DeliveryHoldQueryRequestVO();
            objEditBalanceRequestVO.UserID = objUserInfoVO.UserID;
            objEditBalanceRequestVO.SessionID = objUserInfoVO.UserLogoedInfo.SessionID;
            // commodityID is read after the user check, so a null condition throws only when a
            // user is logged in.
            objEditBalanceRequestVO.commodityID = DeliveryHoldQueryConditionVO.commodityID;
            // 获得持仓查询返回包
            DeliveryHoldQueryResponseVO objEditBalanceResponseVO =
                (DeliveryHoldQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"]
                .GetRepsonseVOByRequestVO(objEditBalanceRequestVO);
            if (objEditBalanceResponseVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("持仓查询出错，返回包为空");
            }
            else if (objEditBalanceResponseVO.Result.RetCode < 0)
            {
                // The Result is stored in DirectsellMemoryData and the response is still returned
                // below, so a non-null result does not by itself mean success.
                DirectsellMemoryData.GetInstance().SetRetMessage(objEditBalanceResponseVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(string.Format(
                    "持仓查询出错：{0}({1})",
                    objEditBalanceResponseVO.Result.RetMessage,
                    objEditBalanceResponseVO.Result.RetCode.ToString()));
            }

            // Returned as received in each case: null, an error response, or a success.
            return objEditBalanceResponseVO;
        }
    }
}

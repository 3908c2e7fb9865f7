/*
 * Lists the delivery bills for a commodity and quantity for the logged-in user over the
 * "DirectsellDelivery" communicator, either blocking or through a thread-pool worker and
 * WaitCallback. QueryDeliveryBilllistQueryInfo builds the request from the user's ID and session
 * ID plus commodityID and quantity, then returns the response as received. The asynchronous worker
 * calls the public synchronous method rather than the private query, so it inherits that method's
 * null check and exception handling and hands the callback null on failure. A response with a
 * negative RetCode or a null ResultList is logged but still returned, so callers must inspect
 * both.
 */
using System;
using DirectsellService.VO.DirectsellDeliveryVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using System.Threading;
using DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellService.Service.DirectsellDeliveryService
{    /// <summary>
    ///仓单列表查询
    /// 功能说明:查询客户的有效仓单列表
    /// 创建开始：2008-07-08
    /// 创建结束：2008-07-08
    /// 版本:V1.00.00
    /// </summary>
    public class DeliveryBilllistQueryService
    {
        /// <summary>
        /// 仓单列表同步查询
        /// </summary>
        /// <param name="DeliveryBilllistQueryQueryConditionVO">DeliveryBilllistQueryQueryConditionVO请求参数</param>
        /// <returns>返回仓单列表响应结果</returns>
        public DeliveryBilllistQueryResponseVO QueryDeliveryBilllistQueryBySync(DeliveryBilllistQueryConditionVO DeliveryBilllistQueryQueryConditionVO)
        {
            // A null condition is rejected before any user lookup or request.
            if (DeliveryBilllistQueryQueryConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单列表同步查询出错，参数DeliveryBilllistQueryConditionVO值为null");
                return null;
            }
            try
            {
                return QueryDeliveryBilllistQueryInfo(DeliveryBilllistQueryQueryConditionVO);
            }
            catch (Exception ex)
            {
                // Exceptions are logged by message and turned into null, the same value as a
                // missing user or response.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 仓单列表异步查询
        /// </summary>
        /// <param name="DeliveryBilllistQueryConditionVO">DeliveryBilllistQueryConditionVO请求参数</param>
        /// <param name="callback">回调函数</param>
        public void DeliveryBilllistQueryByAsync(DeliveryBilllistQueryConditionVO DeliveryBilllistQueryConditionVO, WaitCallback callback)
        {
            // Both guards run on the caller's thread; a rejected request is only logged and the
            // callback never runs.
            if (DeliveryBilllistQueryConditionVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单列表异步查询出错，参数DeliveryBilllistQueryConditionVO值为null");
                return;
            }

            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单列表异步查询出错，参数callback值为null");
                return;
            }

            // The state pairs condition and callback; the worker casts RequestCondition back to
            // DeliveryBilllistQueryConditionVO.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = DeliveryBilllistQueryConditionVO;
            state.CallBack = callback;
            // Returns at once; the query and the callback run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryBilllistQueryInfoState), state);
        }

        private void DeliveryBilllistQueryInfoState(object o)
        {
            // A null state is only logged; no callback can be reached from it.
            if (o == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单列表异步查询出错，参数o值为null");
                return;
            }
            //执行方法
            try
            {
                WaitCallStateVO newState = (WaitCallStateVO)o;
                DeliveryBilllistQueryConditionVO DeliveryBilllistQueryConditionVO = (DeliveryBilllistQueryConditionVO)newState.RequestCondition;
                // Goes through the synchronous entry point, so failures inside the query arrive
                // here as a null result rather than reaching the catch below.
                DeliveryBilllistQueryResponseVO result = QueryDeliveryBilllistQueryBySync(DeliveryBilllistQueryConditionVO);
                newState.CallBack(result);
            }
            catch (Exception ex)
            {
                // Reached when one of the casts fails or the callback itself throws; the callback
                // is not called from here.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 仓单列表查询
        /// </summary>
        /// <param name="DeliveryBilllistQueryReqVO">DeliveryBilllistQueryReqVO请求参数</param>
        /// <returns>返回仓单列表响应结果</returns>
        private DeliveryBilllistQueryResponseVO QueryDeliveryBilllistQueryInfo(DeliveryBilllistQueryConditionVO DeliveryBilllistQueryReqVO)
        {
            // With no logged-in user nothing is sent and null is returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单列表查询出错，用户信息为空");
                return null;
            }

            DeliveryBilllistQueryRequestVO reqVO = new DeliveryBilllistQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            reqVO.commodityID = DeliveryBilllistQueryReqVO.commodityID;
            reqVO.quantity = DeliveryBilllistQueryReqVO.quantity;
            // The response is cast to DeliveryBilllistQueryResponseVO; a different type throws,
            // and the synchronous caller then returns null.
            DeliveryBilllistQueryResponseVO resVO = (DeliveryBilllistQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(reqVO);
            if (resVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单列表查询出错：返回包为空");
                return resVO;
            }
            else if (resVO.Result.RetCode < 0)
            {
                // A negative RetCode is recorded through SetRetMessage and logged with its message
                // and code; the response is still returned.
                DirectsellMemoryData.GetInstance().SetRetMessage(resVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("仓单列表查询出错：{0}({1})", resVO.Result.RetMessage, resVO.Result.RetCode.ToString()));
            }
            else if (resVO.ResultList == null)
            {
                // A success code with no ResultList is logged with the same text as a missing
                // response, but here resVO itself is returned, not null.
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单列表查询出错：返回包为空");
            }
            return resVO;
        }
    }
}

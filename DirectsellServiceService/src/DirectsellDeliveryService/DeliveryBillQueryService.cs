/*
 * Fetches the details of one delivery bill, chosen by billID, for the logged-in user over the
 * "DirectsellDelivery" communicator, either blocking or through a thread-pool worker and
 * WaitCallback. Both paths share DeliveryBillQuery, which builds a DeliveryBillQueryRequestVO from
 * the user's ID and session ID plus the condition's billID and returns the response as received. A
 * negative RetCode is logged and passed to SetRetMessage, but the response is still returned, so
 * callers must check RetCode. Neither public method checks the condition for null; once a user is
 * logged in, a null condition makes DeliveryBillQuery throw, which both paths catch and report as
 * null.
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
{
    /// <summary>
    /// 仓单详情
    /// 功能说明:客户查询所持有的仓单详细信息
    /// 创建开始：2008-07-08
    /// 创建结束：2008-07-08
    /// 版本:V1.00.00
    /// </summary>
    public class DeliveryBillQueryService
    {
        /// <summary>
        /// 仓单详情同步
        /// </summary>
        /// <param name="DeliveryBillQueryConditionVO">请求参数</param>
        /// <returns>返回仓单详情查询响应结果</returns>
        public DeliveryBillQueryResponseVO DeliveryBillQueryBySync(DeliveryBillQueryConditionVO DeliveryBillQueryConditionVO)
        {
            // Exceptions, such as a null condition dereferenced in DeliveryBillQuery, are logged
            // by message and returned as null.
            try
            {
                return DeliveryBillQuery(DeliveryBillQueryConditionVO);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// 仓单详情异步
        /// </summary>
        /// <param name="DeliveryBillQueryConditionVO">请求参数</param>
        /// <param name="callback">回调函数</param>
        public void DeliveryBillQueryByAsync(DeliveryBillQueryConditionVO DeliveryBillQueryConditionVO, WaitCallback callback)
        {
            // Only the callback is checked here; the condition reaches the worker unchecked.
            if (callback == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("异步仓单详情出错，参数callback值为空");
                return;
            }
            // The state pairs callback and condition; DeliveryBillQueryState casts
            // RequestCondition back to DeliveryBillQueryConditionVO.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = DeliveryBillQueryConditionVO;
            // Returns at once; the query and the callback run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DeliveryBillQueryState), state);
        }
        /// <summary>
        /// There is no null guard on the state; a bad or null state is caught below and logged, and
        /// the callback, when present, is invoked with null.
        /// </summary>
        private void DeliveryBillQueryState(object o)
        {
            //执行方法
            WaitCallStateVO newState = o as WaitCallStateVO;
            // Set just before the callback runs, so that a callback which throws is not called
            // again with null from the catch.
            bool called = false;
            try
            {
                DeliveryBillQueryConditionVO DeliveryBillQueryConditionVO = (DeliveryBillQueryConditionVO)newState.RequestCondition;
                DeliveryBillQueryResponseVO result = DeliveryBillQuery(DeliveryBillQueryConditionVO);
                called = true;
                newState.CallBack(result);
            }
            catch (Exception ex)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(ex.Message.ToString());
                if (!called && newState != null && newState.CallBack != null)
                {
                    newState.CallBack(null);
                }
            }
        }
        /// <summary>
        /// 仓单详情
        /// </summary>
        /// <param name="DeliveryBillQueryConditionVO">请求参数</param>
        /// <returns>返回仓单详情查询响应结果</returns>
        private DeliveryBillQueryResponseVO DeliveryBillQuery(DeliveryBillQueryConditionVO DeliveryBillQueryConditionVO)
        {
            // With no logged-in user nothing is sent and null is returned.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单详情查询出错，用户信息为空");
                return null;
            }
            DeliveryBillQueryRequestVO reqVO = new DeliveryBillQueryRequestVO();
            reqVO.UserID = userInfo.UserID;
            reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // Only billID is taken from the condition; user and session come from the current
            // login.
            reqVO.billID = DeliveryBillQueryConditionVO.billID;

            // The response is cast to DeliveryBillQueryResponseVO; a different type throws and
            // becomes null in both callers.
            DeliveryBillQueryResponseVO resVO = (DeliveryBillQueryResponseVO)DirectsellMemoryData.GetInstance().DirectsellCommunicates["DirectsellDelivery"].GetRepsonseVOByRequestVO(reqVO);
            if (resVO == null)
            {
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error("仓单详情出错，返回包为空");
                return null;
            }
            else if (resVO.Result.RetCode < 0)
            {
                // A negative RetCode, for example -1, is recorded through SetRetMessage and logged
                // with its message and code, yet the response still falls through to be returned.
                DirectsellMemoryData.GetInstance().SetRetMessage(resVO.Result);
                DirectsellMemoryData.GetInstance().DirectsellLogger.Error(String.Format("仓单详情出错：{0}({1})", resVO.Result.RetMessage, resVO.Result.RetCode.ToString()));
            }
            return resVO;
        }
    }
}

/*
 * Sends a delist order request for the current user and returns the server's response, either
 * directly or through a thread-pool callback. DelistOrderByAsync packs the condition and the
 * callback into a WaitCallStateVO. DelistOrderState unpacks it on a pool thread and calls
 * DelistOrderBySync, the same entry point synchronous callers use. DelistOrder reads the current
 * user from CommonMemoryData, fills the request from the user and the condition, and sends it
 * through the "TimebargainDelivery" communicator. Every failure is logged and reaches the caller
 * as null rather than as an exception.
 */
using System;
using System.Threading;

using TimebargainService.VO.TimebargainDeliveryVO;
using TimebargainService.Enum;

using SYSCommon.VO.CommonVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    /// <summary>
    /// 摘牌委托单查询
    /// </summary>
    public class DelistOrderService
    {
        #region 摘牌委托单同步查询

        /// <summary>
        /// 摘牌委托单同步查询
        /// </summary>
        /// <param name="orderConditionVO">查询条件信息</param>
        /// <returns>摘牌委托单返回列表</returns>
        public DelistOrderResponseVO DelistOrderBySync(DelistOrderConditionVO orderConditionVO)
        {
            //判断参数的有效性
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("同步摘牌委托单出错，参数orderConditionVO值为空");
                return null;
            }

            // Any exception from DelistOrder ends here, including one raised while reading the
            // session ID from the user's login record, and the caller gets null instead.
            try
            {
                //摘牌委托单查询
                DelistOrderResponseVO delistOrderResponseVO = DelistOrder(orderConditionVO);

                return delistOrderResponseVO;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        #endregion

        #region 摘牌委托单异步查询

        /// <summary>
        /// 摘牌委托单异步查询
        /// </summary>
        /// <param name="orderConditionVO">查询条件信息</param>
        /// <param name="callBack">回调方法</param>
        public void DelistOrderByAsync(DelistOrderConditionVO orderConditionVO, WaitCallback callBack)
        {
            // Both arguments are checked before queuing, so DelistOrderState can rely on a
            // WaitCallStateVO that carries both a condition and a callback.
            if (orderConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步摘牌委托单出错，参数orderConditionVO值为空");
                return;
            }

            if (callBack == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步摘牌委托单出错，参数callBack值为空");
                return;
            }

            WaitCallStateVO stateVO = new WaitCallStateVO();

            stateVO.CallBack = callBack;

            stateVO.RequestCondition = orderConditionVO;

            // The work item runs DelistOrderState later on a pool thread, so this method returns
            // before the request is sent and the result reaches the caller only through callBack.
            WaitCallback waitCallback = new WaitCallback(DelistOrderState);
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        #endregion

        #region 摘牌委托单查询

        /// <summary>
        /// 摘牌委托单异步状态调用
        /// </summary>
        /// <param name="o">对象信息</param>
        private void DelistOrderState(object o)
        {
            try
            {
                // The cast holds because this private method is queued only by DelistOrderByAsync,
                // which always passes a WaitCallStateVO.
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                DelistOrderConditionVO orderConditionVO = (DelistOrderConditionVO)stateVO.RequestCondition;

                //摘牌委托单查询
                DelistOrderResponseVO delistOrderResponseVO = DelistOrderBySync(orderConditionVO);
                //执行回调方法
                stateVO.CallBack(delistOrderResponseVO);
            }
            catch (Exception ex)
            {
                // A failed request is logged by DelistOrderBySync and the callback gets null; a
                // failure here means the callback is not called at all.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 摘牌委托单查询
        /// </summary>
        /// <param name="orderConditionVO">查询条件信息</param>
        /// <returns>摘牌委托单返回列表</returns>
        private DelistOrderResponseVO DelistOrder(DelistOrderConditionVO orderConditionVO)
        {
            //得到当前用户信息
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            //判断用户的有效性
            if (userInfo == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("摘牌委托单出错，用户信息为空");
                // Without a current user no request is built, and the caller sees the same null as
                // for a failed call.
                return null;
            }

            //组装请求包信息
            DelistOrderRequestVO delistOrderRequestVO = new DelistOrderRequestVO();

            delistOrderRequestVO.UserID = userInfo.UserID;
            // Each condition field is copied unchanged; DidingNO and DidingQuantity get no range
            // or emptiness check here.
            delistOrderRequestVO.DelistType = orderConditionVO.DelistType;
            delistOrderRequestVO.DidingNO = orderConditionVO.DidingNO;
            delistOrderRequestVO.DidingQuantity = orderConditionVO.DidingQuantity;
            delistOrderRequestVO.TimeConsuming = orderConditionVO.TimeConsuming;
            
            // The session ID comes from the user's login record, so the request carries the
            // session the user is logged in with.
            delistOrderRequestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            DelistOrderResponseVO delistOrderResponseVO =
                (DelistOrderResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[
                    "TimebargainDelivery"]
                        .GetRepsonseVOByRequestVO(delistOrderRequestVO);

            // The response is returned in every branch below, even with a negative RetCode, so
            // callers must check Result.RetCode themselves; only a missing response reaches them
            // as null.
            if (delistOrderResponseVO == null || delistOrderResponseVO.Result == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("摘牌委托单出错，返回包为空");
            }                
            else if (delistOrderResponseVO.Result.RetCode < 0)
            {
                // The failed Result is handed to TimebargainMemoryData.SetRetMessage before its
                // message is written to the log.
                TimebargainMemoryData.GetInstance().SetRetMessage(delistOrderResponseVO.Result);

                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(
                    string.Format("摘牌委托单出错:{0}", 
                    delistOrderResponseVO.Result.RetMessage.ToString()));
            }

            return delistOrderResponseVO;
        }

        #endregion
    }
}

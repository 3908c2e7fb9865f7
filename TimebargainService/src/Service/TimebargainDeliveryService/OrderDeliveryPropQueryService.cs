/*
 * Queries the delivery properties of one order from the server over the delivery channel. It works
 * either synchronously or through a thread-pool work item that hands the result to a callback the
 * caller supplies. Both public entry points end in QueryOrderDeliveryPropInfo, which builds the
 * request from the current user's ID and session and the condition's OrderNO. The async path packs
 * the condition and callback into a WaitCallStateVO, and CallOrderDeliveryPropState unpacks it on
 * the pool thread. Errors are logged through the shared TimebargainMemoryData logger rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;
using TimebargainService.VO.TimebargainDeliveryVO;
using SYSCommon.VO.CommonVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainService.Service.TimebargainDeliveryService
{
    /// <summary>
    /// 类名：OrderDeliveryPropQueryService
    /// 功能：委托交收属性信息查询服务类
    /// 版本：1.0
    /// 日期：2010-07-15
    /// </summary>
    public class OrderDeliveryPropQueryService
    {
        /// <summary>
        /// 委托交收属性信息同步查询
        /// </summary>
        /// <param name="OrderDeliveryPropQueryConditionVO">委托交收属性信息查询条件实体</param>
        /// <returns>返回委托交收属性信息</returns>
        public List<OrderDeliveryPropResultCollectionVO> QueryOrderDeliveryPropBySync(OrderDeliveryPropQueryConditionVO OrderDeliveryPropQueryConditionVO)
        {
            // A null condition returns null, while an exception during the query returns an empty
            // list, so callers must handle both null and empty.
            if (OrderDeliveryPropQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息同步查询出错，参数OrderDeliveryPropQueryConditionVO值为null");
                return null;
            }
            try
            {
                List<OrderDeliveryPropResultCollectionVO> repOrderDeliveryPropInfoList = this.QueryOrderDeliveryPropInfo(OrderDeliveryPropQueryConditionVO);
                return repOrderDeliveryPropInfoList;
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                // Exceptions end here, such as a failed cast of the response or an error from the
                // communicator. Only the message is logged.
                return new List<OrderDeliveryPropResultCollectionVO>();
            }
        }
        /// <summary>
        /// 委托交收属性信息异步查询(方法实现等待回调)
        /// </summary>
        /// <param name="OrderDeliveryPropQueryConditionVO">委托交收属性信息查询条件实体</param>
        /// <param name="callback">回调方法</param>
        public void QueryOrderDeliveryPropByAsync(OrderDeliveryPropQueryConditionVO OrderDeliveryPropQueryConditionVO, System.Threading.WaitCallback callback)
        {
            // Invalid arguments are only logged. The method returns without queuing work, and the
            // callback is never invoked, so a caller waiting on it gets no signal.
            if (OrderDeliveryPropQueryConditionVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息异步查询出错，参数OrderDeliveryPropQueryConditionVO值为null");
            }
            else if (callback == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息异步查询出错，参数callback值为null");
            }
            else
            {
                WaitCallStateVO state = new WaitCallStateVO();
                state.RequestCondition = OrderDeliveryPropQueryConditionVO;
                state.CallBack = callback;
                System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(CallOrderDeliveryPropState);
                // The work item runs on a thread-pool thread, so the callback also runs there and
                // not on the caller's thread.
                System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, state);
            }
        }
        /// <summary>
        /// 委托交收属性信息异步查询方式(方法体等待调用)
        /// </summary>
        /// <param name="o"></param>
        private void CallOrderDeliveryPropState(object o)
        {
            if (o == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息异步查询出错，参数o值为null");
            }
            else
            {
                try
                {
                    WaitCallStateVO state = (WaitCallStateVO)o;
                    OrderDeliveryPropQueryConditionVO OrderDeliveryPropQueryConditionVO = (OrderDeliveryPropQueryConditionVO)state.RequestCondition;
                    List<OrderDeliveryPropResultCollectionVO> repOrderDeliveryPropInfoList = this.QueryOrderDeliveryPropInfo(OrderDeliveryPropQueryConditionVO);
                    // The callback receives the List as its object argument. The list is empty,
                    // not null, when the user, the response or the return code is bad.
                    state.CallBack(repOrderDeliveryPropInfoList);//调用回调函数
                }
                catch (Exception ex)
                {
                    // Any exception, including one thrown by the callback itself, is logged here
                    // so none escapes on the pool thread. In that case the callback is not called,
                    // or is cut short.
                    TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// 委托交收属性信息查询
        /// </summary>
        /// <param name="OrderDeliveryPropReqVO">委托交收属性信息查询条件实体</param>
        /// <returns></returns>
        private List<OrderDeliveryPropResultCollectionVO> QueryOrderDeliveryPropInfo(OrderDeliveryPropQueryConditionVO OrderDeliveryPropReqVO)
        {
            // Without a logged-in user there is no UserID or SessionID to send, so the server is
            // not contacted and an empty list is returned.
            UserInfoVO UserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (UserInfoVO == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息查询出错，用户信息为空");
                return new List<OrderDeliveryPropResultCollectionVO>();
            }

            OrderDeliveryPropQueryRequestVO OrderDeliveryPropQueryRequestVO = new OrderDeliveryPropQueryRequestVO();
            OrderDeliveryPropQueryRequestVO.UserID = UserInfoVO.UserID;
            OrderDeliveryPropQueryRequestVO.OrderNO = OrderDeliveryPropReqVO.OrderNO;
            OrderDeliveryPropQueryRequestVO.SessionID = UserInfoVO.UserLogoedInfo.SessionID;

            //得到返回的XML包
            OrderDeliveryPropQueryResponseVO OrderDeliveryPropQueryResponseVO =
            (OrderDeliveryPropQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates[SYSCommon.Enum.ECommunicateName.TimebargainDelivery.ToString()].GetRepsonseVOByRequestVO(OrderDeliveryPropQueryRequestVO);
            // The response comes from the communicator registered under the TimebargainDelivery
            // name. The list starts empty so that each failure branch below returns an empty list.
            List<OrderDeliveryPropResultCollectionVO> repOrderDeliveryPropInfoList = new List<OrderDeliveryPropResultCollectionVO>();
            if (OrderDeliveryPropQueryResponseVO == null || OrderDeliveryPropQueryResponseVO.ResultList == null)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("委托交收属性信息查询出错：返回包为空");
            }
            else if (OrderDeliveryPropQueryResponseVO.Result.RetCode < 0)
            {
                //设置Result的返回结果
                TimebargainMemoryData.GetInstance().SetRetMessage(OrderDeliveryPropQueryResponseVO.Result);
                // A negative RetCode marks a server-side failure. The Result is first stored via
                // SetRetMessage and then logged as message(code), and the list stays empty.
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("委托交收属性信息查询出错：{0}({1})",
                    OrderDeliveryPropQueryResponseVO.Result.RetMessage, OrderDeliveryPropQueryResponseVO.Result.RetCode));
            }
            else
            {
                // Only a RetCode of zero or more hands back the server's collection, returned as
                // it is.
                repOrderDeliveryPropInfoList = OrderDeliveryPropQueryResponseVO.ResultList.ResultCollection;
            }
            return repOrderDeliveryPropInfoList;
        }

    }
}

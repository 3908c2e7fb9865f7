/*
 * Asks the "IssueTrader" communicate channel for a reference order quantity, given a buy/sell
 * direction, commodity ID and price, for the logged-in user. Both public methods are named
 * OrderBuySellQtyQuerySync; the overload taking a WaitCallback runs the query on a thread-pool
 * thread. Both validate their arguments first. The async overload bundles condition and callback
 * into a WaitCallStateVO, and its pool handler always invokes the callback once, passing the
 * response or null. OrderBuySellQtyQuery builds the request from the current user's ID and session
 * plus the three condition fields. It returns null on a missing user, an empty response or a
 * negative return code, so a non-null result is always a successful response.
 */
using System;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Threading;
using IssueService.VO;
namespace IssueService.Service
{
    /// <summary>
    /// 查询下单参考量
    /// </summary>
    public class OrderBuySellQtyQueryService
    {
        /// <summary>
        /// 查询下单参考量(同步)
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO">查询条件(买卖方向、品种ID、下单价格)</param>
        /// <returns>下单参考量</returns>
        public OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            // A null condition is rejected before the try so it is logged with its own message
            // rather than as a failure inside the query.
            if (orderBuySellQtyQueryConditionVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询下单参考量出错,参数为空");
                return null;
            }
            try
            {
                return OrderBuySellQtyQuery(orderBuySellQtyQueryConditionVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询下单参考量失败：{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 查询下单参考量(异步)
        /// </summary>
        /// <param name="orderBuySellQtyQueryConditionVO">查询条件(买卖方向、品种ID、下单价格)</param>
        /// <param name="waitCallback">回调，参数为下单参考量</param>
        public void OrderBuySellQtyQuerySync(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO, WaitCallback waitCallback)
        {
            // If either argument is null the request is not queued and no callback runs; the
            // method only logs and returns.
            if (orderBuySellQtyQueryConditionVO == null || waitCallback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询下单参考量出错,参数为空");
                return;
            }
            // The pool supplies one state argument, so the callback and the condition share this
            // WaitCallStateVO and are unpacked in OrderBuySellQtyQueryCallback.
            SYSCommon.VO.CommonVO.WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = waitCallback;
            waitCallStateVO.RequestCondition = orderBuySellQtyQueryConditionVO;
            WaitCallback callback = new WaitCallback(OrderBuySellQtyQueryCallback);
            ThreadPool.QueueUserWorkItem(callback, waitCallStateVO);
        }
        private void OrderBuySellQtyQueryCallback(object o)
        {
            // An exception from the query is logged here so it does not end the pool work item
            // unhandled.
            WaitCallStateVO waitCallStateVO = o as WaitCallStateVO;
            OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO = (OrderBuySellQtyQueryConditionVO)waitCallStateVO.RequestCondition;
            // Starts as null and stays null if the query throws, so the callback below still runs
            // and receives null.
            OrderBuySellQtyQueryResponseVO result = null;
            try
            {
                result = OrderBuySellQtyQuery(orderBuySellQtyQueryConditionVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("异步查询下单参考量失败：{0}", e.Message.ToString()));
            }
            // Reached on both success and failure, so an async caller always gets exactly one
            // call: the response, or null for any error.
            waitCallStateVO.CallBack(result);
        }

        private OrderBuySellQtyQueryResponseVO OrderBuySellQtyQuery(OrderBuySellQtyQueryConditionVO orderBuySellQtyQueryConditionVO)
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询下单参考量出错,用户信息为空");
                return null;
            }
            OrderBuySellQtyQueryRequestVO vo = new OrderBuySellQtyQueryRequestVO();
            vo.UserID = curUserInfo.UserID;
            vo.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();
            // The direction, commodity ID and price are copied from the condition without any
            // checks here.
            vo.BuySell = orderBuySellQtyQueryConditionVO.BuySell;
            vo.CommodityID = orderBuySellQtyQueryConditionVO.CommodityID;
            vo.Price = orderBuySellQtyQueryConditionVO.Price;
            OrderBuySellQtyQueryResponseVO resposeVO = (OrderBuySellQtyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(vo);
            if (resposeVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("查询下单参考量失败,返回的信息为空");
                return null;
            }
            else if (resposeVO.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", resposeVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询下单参考量出错：{0}", resposeVO.Result.RetMessage.ToString()));
                // A negative RetCode yields null after SetRetMessage; for example RetCode -2
                // returns null, while RetCode 0 returns the response object.
                return null;
            }
            return resposeVO;
        }
    }
}

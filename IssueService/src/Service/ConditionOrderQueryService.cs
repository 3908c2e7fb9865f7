/*
 * Queries the current user's condition orders over the "IssueTrader" channel, synchronously or on
 * a thread-pool worker with a callback. Both routes go through QueryConditionOrderInfo, which
 * copies the caller's filter, sort and paging fields onto the request and adds the user ID and
 * session. It also picks the update time and page number, using a value cached in the stored user
 * data. Failures inside that method are thrown rather than logged, and the wrappers catch them. A
 * null argument raises ArgumentException on both public entry points.
 */
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using System;

namespace IssueService.Service
{
  /// <summary>
  /// 条件单查询业务类
  /// </summary>
   public class ConditionOrderQueryService
   {
     /// <summary>
     /// 同步方式
     /// </summary>
     /// <param name="conditionOrderQueryConditionVO"></param>
     /// <returns></returns>
     public List<ConditionOrderInfo> QueryConditionOrderBySync(ConditionOrderQueryConditionVO conditionOrderQueryConditionVO)
     {
       // The sync wrapper returns an empty list, not null, whenever the query throws.
       if (conditionOrderQueryConditionVO == null)
       {
         throw new ArgumentException("条件下单同步查询出错，参数conditionOrderQueryConditionVO值为null");
       }
       try
       {
         List<ConditionOrderInfo> conditionOrderInfo = QueryConditionOrderInfo(conditionOrderQueryConditionVO);
         return conditionOrderInfo;
       }
       catch (Exception e)
       {
         IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
         return new List<ConditionOrderInfo>();
       }
     }

     /// <summary>
     /// 异步方式
     /// </summary>
     /// <param name="conditionOrderQueryConditionVO"></param>
     /// <param name="callback"></param>
     public void QueryConditionOrderByAsync(ConditionOrderQueryConditionVO conditionOrderQueryConditionVO, WaitCallback callback)
     {
       // Thrown on the calling thread before anything is queued, so the caller has to handle it.
       if (conditionOrderQueryConditionVO == null )
       {
         throw new ArgumentException("条件下单异步查询出错，参数conditionOrderQueryConditionVO值为null");
       }
       if (callback == null)
       {
         throw new ArgumentException("条件下单异步查询出错，参数callback值为null");
       }
       // Condition and callback are bundled because the pool hands the worker a single state
       // object.
       WaitCallStateVO waitCall = new WaitCallStateVO();
       waitCall.RequestCondition = conditionOrderQueryConditionVO;
       waitCall.CallBack = callback;
       WaitCallback Wait = new WaitCallback(QueryConditionOrderInfoState);
       ThreadPool.QueueUserWorkItem(Wait, waitCall);
     }

     /// <summary>
     /// 异步调用数据线程
     /// </summary>
     /// <param name="o"></param>
     private void QueryConditionOrderInfoState(object o)
     {
       // This check sits outside the try below, so its exception is neither logged nor turned into
       // a callback.
       if (o == null)
       {
         throw new Exception("条件下单异步查询出错,参数为空");
       }
       // Exceptions from the query, including server errors, are logged and the callback then
       // receives an empty list.
       bool queried = false;
       try
       {
         WaitCallStateVO waitCallState = (WaitCallStateVO)o;
         ConditionOrderQueryConditionVO conditionOrderReqVO =
           (ConditionOrderQueryConditionVO)waitCallState.RequestCondition;
         List<ConditionOrderInfo> conditionOrderResultInfo = QueryConditionOrderInfo(conditionOrderReqVO);
         // Set before the callback runs so that, if the callback itself throws, the catch block
         // does not invoke it a second time with an empty list.
         queried = true;
         waitCallState.CallBack.Invoke(conditionOrderResultInfo);
       }
       catch (Exception err)
       {
         IssueMemoryData.GetInstance().IssueLogger.Error(err.Message.ToString());
         // The as cast yields null for a state object of the wrong type instead of raising a
         // second exception inside the catch.
         WaitCallStateVO failedState = o as WaitCallStateVO;
         if (!queried && failedState != null && failedState.CallBack != null)
         {
           failedState.CallBack.Invoke(new List<ConditionOrderInfo>());
         }
       }
     }


     /// <summary>
     /// 查询条件单
     /// </summary>
     /// <param name="ConditionOrderReqVO"></param>
     /// <returns></returns>
     private List<ConditionOrderInfo> QueryConditionOrderInfo(ConditionOrderQueryConditionVO ConditionOrderReqVO)
     {
       // Missing user or user data throws, which the public wrappers log and turn into an empty
       // list.
       UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
       if (userInfo == null)
       {
         throw new Exception("条件下单查询出错，用户信息为空");
       }

       // The stored user data supplies ConditionOrderUpdateTime, which decides the update time
       // sent below.
       UserDataVO udv = IssueMemoryData.GetInstance().GetUserDataInfo();
       if (udv == null)
       {
         throw new Exception("条件下单查询出错,内存中没有用户数据");
       }

       ConditionOrderQueryRequestVO conditionOrderRequest = new ConditionOrderQueryRequestVO();
       conditionOrderRequest.UserId = userInfo.UserID;
       conditionOrderRequest.BuySell = ConditionOrderReqVO.BuySell;
       conditionOrderRequest.CommodityID = ConditionOrderReqVO.CommodityID;
       conditionOrderRequest.ConditionType = ConditionOrderReqVO.ConditionType;
       conditionOrderRequest.CustomerID = ConditionOrderReqVO.CustomerID;
       conditionOrderRequest.IsDesc = ConditionOrderReqVO.IsDesc;
       conditionOrderRequest.OrderNO = ConditionOrderReqVO.OrderNO;
       conditionOrderRequest.OrderStatus = ConditionOrderReqVO.OrderStatus;
       conditionOrderRequest.RecordCount = ConditionOrderReqVO.RecordCount;
       conditionOrderRequest.OrderType = ConditionOrderReqVO.OrderType;
       conditionOrderRequest.SortField = ConditionOrderReqVO.SortField;
       conditionOrderRequest.StartNum = ConditionOrderReqVO.StartNum;
       
       // A page number of 0 marks a first request: a nonzero cached ConditionOrderUpdateTime wins,
       // otherwise the caller's UpdateTime is used, and the page becomes 1. Example: cached 0 and
       // caller 5 send UpdateTime 5 on page 1; cached 7 sends 7 and ignores the caller. Any other
       // page number is passed through with UpdateTime fixed at 1.
       if (ConditionOrderReqVO.CurPageNumber == 0)
       {
         if (udv.ConditionOrderUpdateTime != 0)
         {
           conditionOrderRequest.UpdateTime = udv.ConditionOrderUpdateTime;
         }
         else
         {
           conditionOrderRequest.UpdateTime = ConditionOrderReqVO.UpdateTime;
         }
         conditionOrderRequest.CurPageNumber = 1;
       }
       else
       {
         conditionOrderRequest.UpdateTime = 1;
         conditionOrderRequest.CurPageNumber = ConditionOrderReqVO.CurPageNumber;
       }
       conditionOrderRequest.SessionID = userInfo.UserLogoedInfo.SessionID;

       ConditionOrderQueryResponseVO conditionOrderResponse = (ConditionOrderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(conditionOrderRequest);
       List<ConditionOrderInfo> resultList = new List<ConditionOrderInfo>();

       if(conditionOrderResponse == null)
       {
         throw new Exception("条件下单查询出错：返回包为空");
       }
       // The refusal is stored through SetRetMessage before the throw, so its message stays
       // available after the wrapper has swallowed the exception.
       if (conditionOrderResponse.Result.RetCode < 0)
       {
         IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", conditionOrderResponse.Result);
         throw new Exception(string.Format("条件下单查询出错：{0}({1})",
           conditionOrderResponse.Result.RetMessage, 
           conditionOrderResponse.Result.RetCode.ToString()));
       }
       // Replaces the empty list created above with the server's collection.
       resultList = conditionOrderResponse.ResultList.ResultCollection;
       return resultList;

     }
  }
}

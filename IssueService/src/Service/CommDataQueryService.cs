/*
 * Fetches commodity market data for the current user over the "IssueTrader" channel, either
 * blocking or on a thread-pool worker that hands the list to a caller's callback. Both entry
 * points go through QueryCommodityDataInfo, which builds the request from the logged-in user's ID
 * and session plus the caller's commodity ID. Problems with the user or the reply are logged, and
 * the caller gets an empty list rather than null. A negative return code is also recorded through
 * SetRetMessage under the same channel key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service
{
  /// <summary>
  /// 行情查询业务类
  /// </summary>
  public class CommDataQueryService
  {

    #region 行情查询
    /// <summary>
    /// 同步方式
    /// </summary>
    /// <param name="commodityDataQueryConditionVO"></param>
    /// <returns></returns>
    public List<CommDataResultCollectionVO> QueryCommodityDataBySync(CommDataQueryConditionVO commodityDataQueryConditionVO)
    {
      // A null condition is the one case where the sync path throws to its caller; any exception
      // from the query itself is logged below and turned into an empty list.
      if (commodityDataQueryConditionVO == null)
      {
        throw new ArgumentException("商品行情信息同步查询出错，参数commodityDataQueryConditionVO值为null");
      }
      try
      {
        List<CommDataResultCollectionVO> commodityDataResult = QueryCommodityDataInfo(commodityDataQueryConditionVO);
        return commodityDataResult;
      }
      catch (Exception e)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
        return new List<CommDataResultCollectionVO>();
      }
    }

    /// <summary>
    /// 异步方式
    /// </summary>
    /// <param name="commodityDataQueryConditionVO"></param>
    /// <param name="callback"></param>
    public void QueryCommodityDataByAsync(CommDataQueryConditionVO commodityDataQueryConditionVO, WaitCallback callback)
    {
      // Unlike the sync path, bad arguments are only logged and nothing is queued, so the callback
      // is never invoked.
      if (commodityDataQueryConditionVO == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息异步查询出错，参数commodityDataQueryConditionVO值为null");
        return;
      }
      if (callback == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息异步查询出错，参数callback值为null");
        return;
      }
      // The condition and the callback travel together in one state object because
      // QueueUserWorkItem passes a single argument to the worker.
      WaitCallStateVO waitCall = new WaitCallStateVO();
      waitCall.RequestCondition = commodityDataQueryConditionVO;
      waitCall.CallBack = callback;
      WaitCallback Wait = new WaitCallback(QueryCommodityDataInfoState);
      ThreadPool.QueueUserWorkItem(Wait, waitCall);

    }

    /// <summary>
    /// 异步调用数据线程
    /// </summary>
    /// <param name="o"></param>
    private void QueryCommodityDataInfoState(object o)
    {
      if (o == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息异步查询出错，参数o值为null");
        return;
      }
      try
      {
        // Runs on a pool thread; if the cast or the query throws, the error is only logged and the
        // callback is never called.
        WaitCallStateVO waitCallState = (WaitCallStateVO)o;
        CommDataQueryConditionVO commodityDataReqVO =
          (CommDataQueryConditionVO)waitCallState.RequestCondition;
        List<CommDataResultCollectionVO> commodityDataResult = QueryCommodityDataInfo(commodityDataReqVO);
        waitCallState.CallBack.Invoke(commodityDataResult);
      }
      catch (Exception err)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error(err.Message.ToString());
      }
    }

    /// <summary>
    /// 查询商品行情
    /// </summary>
    /// <param name="commodityDataReqVO"></param>
    /// <returns></returns>
    private List<CommDataResultCollectionVO> QueryCommodityDataInfo(CommDataQueryConditionVO commodityDataReqVO)
    {
      // With no current user the request cannot be built, so an empty list comes back without
      // contacting the server.
      UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
      if (userInfo == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息查询出错，用户信息为空");
        return new List<CommDataResultCollectionVO>();
      }

      CommDataQueryRequestVO commReqVO = new CommDataQueryRequestVO();
      commReqVO.UserID = userInfo.UserID;
      commReqVO.CommodityID = commodityDataReqVO.CommodityID;
      commReqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
      // The channel is looked up by the "IssueTrader" key in the shared communicator table, and
      // the reply is cast to CommDataQueryResponseVO.
      CommDataQueryResponseVO commRspVO =
        (CommDataQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].
          GetRepsonseVOByRequestVO(commReqVO);

      // Starts empty so that every failure branch below still returns a non-null list.
      List<CommDataResultCollectionVO> CommodityDataResultList = new List<CommDataResultCollectionVO>();

      if(commRspVO == null || commRspVO.ResultList == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("商品行情信息查询出错：返回包为空");
      }
      else
      {
        // A negative code means the server refused; the result is stored for the channel so other
        // code can read its message, and the empty list is kept.
        if (commRspVO.Result.RetCode < 0)
        {
          IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", commRspVO.Result);
          IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("商品行情信息查询出错：{0}({1})", 
            commRspVO.Result.RetMessage, 
            commRspVO.Result.RetCode.ToString()));
        }
        else
        {
          // The server's own collection object is returned, not a new list.
          CommodityDataResultList = commRspVO.ResultList.ResultCollection;
        }        
      }     
      return CommodityDataResultList;
    }

    #endregion
  }
}

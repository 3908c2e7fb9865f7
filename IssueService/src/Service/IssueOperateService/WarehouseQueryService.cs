/*
 * Looks up warehouses for a commodity over the "IssuePurchase" channel, blocking or on a
 * thread-pool worker with a callback. QueryWarehouseInfo needs both the current user and the
 * stored user data, sends the commodity ID with the user ID and session, and returns the server's
 * collection. A null condition, a missing user or user data, an empty reply, a negative return
 * code or a caught exception in the sync path all give null here rather than an empty list.
 * Callers therefore have to check for null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using IssueService.VO;

namespace IssueService.Service.IssueOperateService
{
  /// <summary>
  /// 仓库查询业务类
  /// </summary>
  public class WarehouseQueryService
  {
    /// <summary>
    /// 同步查询
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
    public List<WarehouseQueryResultCollectionVO> QueryWarehouseBySync(WarehouseQueryConditionVO condition)
    {
      if (condition == null)
      {        
        IssueMemoryData.GetInstance().IssueLogger.Error("同步查询仓库出错，参数condition值为null");
        return null;
      }

      try
      {
        return QueryWarehouseInfo(condition);
      }
      catch (Exception err)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询仓库出错:{0}", err.Message.ToString()));
        return null;
      }
    }

    /// <summary>
    /// 异步查询
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="callback"></param>
    public void QueryWarehouseByAsync(WarehouseQueryConditionVO condition, WaitCallback callback)
    {
      // Either null argument ends the call with only a log entry, and nothing is queued.
      if (condition == null || callback == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("异步查询仓库出错，参数为null");
        return;
      }
      WaitCallStateVO waitCall = new WaitCallStateVO();
      waitCall.RequestCondition = condition;
      waitCall.CallBack = callback;
      WaitCallback Wait = new WaitCallback(QueryWarehouseInfoState);
      ThreadPool.QueueUserWorkItem(Wait, waitCall);
    }

    /// <summary>
    /// 异步查询线程
    /// </summary>
    /// <param name="o"></param>
    private void QueryWarehouseInfoState(object o)
    {
      try
      {
        // The callback receives the list or null; if anything here throws, it is logged and the
        // callback is not called.
        WaitCallStateVO waitCallState = (WaitCallStateVO)o;
        WarehouseQueryConditionVO condition =
          (WarehouseQueryConditionVO)waitCallState.RequestCondition;
        List<WarehouseQueryResultCollectionVO> rspList = QueryWarehouseInfo(condition);
        waitCallState.CallBack.Invoke(rspList);
      }
      catch (Exception err)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error(err.Message.ToString());
      }
    }

    /// <summary>
    /// 查询仓库信息
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
    private List<WarehouseQueryResultCollectionVO> QueryWarehouseInfo(WarehouseQueryConditionVO condition)
    {
      UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
      if (userInfo == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("仓库查询出错，用户信息为空");
        return null;
      }

      // Absent user data also stops the query with null before any request is sent.
      UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
      if (userDataVO == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("仓库查询出错，用户数据为空");
        return null;
      }

      WarehouseQueryRequestVO warehouseQueryReq = new WarehouseQueryRequestVO();
      warehouseQueryReq.UserID = userInfo.UserID;
      warehouseQueryReq.CommodityID = condition.CommodityID;
      warehouseQueryReq.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();

      WarehouseQueryResponseVO warehouseQueryRsp =
        (WarehouseQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(warehouseQueryReq);

      // Starts as null, so only a successful reply replaces it.
      List<WarehouseQueryResultCollectionVO> warehouseQueryRsps = null;
      if (warehouseQueryRsp == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("仓库查询出错，返回包为空");
      }
      else
      {
        if (warehouseQueryRsp.Result.RetCode < 0)
        {
          // The refusal is recorded under the same channel key used for the request, and null is
          // returned.
          IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", warehouseQueryRsp.Result);
          IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("仓库查询出错：{0}({1})",
            warehouseQueryRsp.Result.RetMessage,
            warehouseQueryRsp.Result.RetCode.ToString()));
        }
        else
        {
          warehouseQueryRsps = warehouseQueryRsp.ResultList.ResultCollection;
        }        
      }      
      return warehouseQueryRsps;
    }
    
  }
}

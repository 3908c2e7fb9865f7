/*
 * Submits a delivery application for the current user over the "IssueDelivery" channel, either
 * blocking or on a thread-pool worker that passes the response to a callback. Both paths call
 * IssueDeliveryApplyInfo, which fills the request from the condition plus the user ID and the
 * session as text. The raw response is returned, so a server refusal still arrives as a response
 * whose Result carries the negative code. Null means the request could not be made or no reply
 * came back.
 */
using System;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service.IssueOperateService
{
  /// <summary>
  /// 交收申请业务类
  /// </summary>
   public class IssueDeliveryApplyService
   {
     /// <summary>
     /// 同步交收申请
     /// </summary>
     /// <param name="condition"></param>
     /// <returns></returns>
    public IssueDeliveryApplyResponseVO IssueDeliveryApplyBySync(IssueDeliveryApplyConditionVO condition)
    {
      // A null condition and any caught exception both give null to the caller.
      if(condition == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("同步交收申请出错，参数condition值为null");
        return null;
      }

      try
      {
        return IssueDeliveryApplyInfo(condition);
      }
      catch (Exception err)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步交收申请出错:{0}",err.Message.ToString()));
        return null;
      }
    }

     /// <summary>
     /// 异步交收申请
     /// </summary>
     /// <param name="condition"></param>
     /// <param name="callback"></param>
     public void IssueDeliveryApplyByAsync(IssueDeliveryApplyConditionVO condition, WaitCallback callback)
     {
       // Either null argument ends the call with only a log entry, and nothing is queued.
       if(condition == null || callback == null)
       {
         IssueMemoryData.GetInstance().IssueLogger.Error("异步交收申请出错，参数为null");
         return;
       }
       WaitCallStateVO waitCall = new WaitCallStateVO();
       waitCall.RequestCondition = condition;
       waitCall.CallBack = callback;
       WaitCallback Wait = new WaitCallback(IssueDeliveryApplyInfoState);
       ThreadPool.QueueUserWorkItem(Wait, waitCall);
     }

     /// <summary>
     /// 异步交收申请线程
     /// </summary>
     /// <param name="o"></param>
     private void IssueDeliveryApplyInfoState(object o)
     {
       try
       {
         // If the cast or the application throws, the error is logged and the callback never runs;
         // if the user is missing, the callback does run, with null.
         WaitCallStateVO waitCallState = (WaitCallStateVO)o;
         IssueDeliveryApplyConditionVO condition =
           (IssueDeliveryApplyConditionVO)waitCallState.RequestCondition;
         IssueDeliveryApplyResponseVO rspVO = IssueDeliveryApplyInfo(condition);
         waitCallState.CallBack.Invoke(rspVO);
       }
       catch (Exception err)
       {
         IssueMemoryData.GetInstance().IssueLogger.Error(err.Message.ToString());
       }
     } 
    
    /// <summary>
    /// 交收申请信息
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
     private IssueDeliveryApplyResponseVO IssueDeliveryApplyInfo(IssueDeliveryApplyConditionVO condition)
     {
       UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
       if (userInfo == null)
       {
         IssueMemoryData.GetInstance().IssueLogger.Error("交收申请出错，用户信息为空");
         return null;
       }

       IssueDeliveryApplyRequestVO deliveryApplyRequest = new IssueDeliveryApplyRequestVO();
       deliveryApplyRequest.UserID = userInfo.UserID;
       deliveryApplyRequest.CommodityID = condition.CommodityID;
       deliveryApplyRequest.WarehouseID = condition.WarehouseID;
       deliveryApplyRequest.DeliveryQty = condition.DeliveryQty;
       deliveryApplyRequest.DeliveryDate = condition.DeliveryDate;
       deliveryApplyRequest.VerifyCode = condition.VerifyCode;
       // The session ID is converted to text for this request.
       deliveryApplyRequest.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
              
       IssueDeliveryApplyResponseVO deliveryApplyResponse =
         (IssueDeliveryApplyResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(deliveryApplyRequest);

       if (deliveryApplyResponse == null)
       {
         IssueMemoryData.GetInstance().IssueLogger.Error("交收申请出错，返回包为空");
         return null;
       }

       // On refusal the result is recorded for the channel and logged, but the response is still
       // returned, so callers must check Result.RetCode themselves.
       if (deliveryApplyResponse.Result.RetCode < 0)
       {
         IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", deliveryApplyResponse.Result);
         IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("交收申请出错：{0}", deliveryApplyResponse.Result.RetMessage));
       }
       return deliveryApplyResponse;
     }
   }
}

/*
 * Submits a selection number against a delivery application ID over the "IssueDelivery" channel,
 * synchronously or through a thread-pool callback. IssueSubmitNum builds the request from the
 * application ID, the selection number, the user ID and the session, then returns the server's
 * response unchanged, refusals included. Null comes back when the condition or the current user is
 * missing, when no reply arrives, or when the sync path catches an exception.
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
  /// 提交选号业务类
  /// </summary>
  public class IssueSubmitNumService
  {
    /// <summary>
    /// 同步提交选号
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
    public IssueSubmitNumResponseVO IssueSubmitNumBySync(IssueSubmitNumConditionVO condition)
    {
      if (condition == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("同步提交选号出错，参数condition值为null");
        return null;
      }

      try
      {
        return IssueSubmitNum(condition);
      }
      catch (Exception err)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步提交选号出错:{0}", err.Message.ToString()));
        return null;
      }
    }

    /// <summary>
    /// 异步提交选号
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="callback"></param>
    public void IssueSubmitNumByAsync(IssueSubmitNumConditionVO condition, WaitCallback callback)
    {
      // Either null argument ends the call with only a log entry, and nothing is queued.
      if (condition == null || callback == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("异步提交选号出错，参数为null");
        return;
      }
      WaitCallStateVO waitCall = new WaitCallStateVO();
      waitCall.RequestCondition = condition;
      waitCall.CallBack = callback;
      WaitCallback Wait = new WaitCallback(IssueSubmitNumState);
      ThreadPool.QueueUserWorkItem(Wait, waitCall);
    }

    /// <summary>
    /// 异步提交选号线
    /// </summary>
    /// <param name="o"></param>
    private void IssueSubmitNumState(object o)
    {
      try
      {
        // The callback receives the response or null; if anything here throws, it is logged and
        // the callback is not called.
        WaitCallStateVO waitCallState = (WaitCallStateVO)o;
        IssueSubmitNumConditionVO condition =
          (IssueSubmitNumConditionVO)waitCallState.RequestCondition;
        IssueSubmitNumResponseVO rspVO = IssueSubmitNum(condition);
        waitCallState.CallBack.Invoke(rspVO);
      }
      catch (Exception err)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error(err.Message.ToString());
      }
    }

    /// <summary>
    /// 提交选号
    /// </summary>
    /// <param name="condition"></param>
    /// <returns></returns>
    private IssueSubmitNumResponseVO IssueSubmitNum(IssueSubmitNumConditionVO condition)
    {      
      UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
      if (userInfo == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("提交选号出错，用户信息为空");
        return null;
      }

      IssueSubmitNumRequestVO submitRequest = new IssueSubmitNumRequestVO();
      submitRequest.UserID = userInfo.UserID;
      submitRequest.DeliveryApplyID = condition.DeliveryApplyID;
      submitRequest.SelectNo = condition.SelectNo;
      submitRequest.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
      
      IssueSubmitNumResponseVO submitResponse =
        (IssueSubmitNumResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(submitRequest);

      // Null and refused replies both reach the same return, and a refusal can only be told apart
      // through Result.RetCode.
      if (submitResponse == null)
      {
        IssueMemoryData.GetInstance().IssueLogger.Error("提交选号出错，返回包为空");
      }
      else
      {
        if (submitResponse.Result.RetCode < 0)
        {
          // The refusal is stored under the same channel key used for the request so its message
          // can be read later.
          IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", submitResponse.Result);
          IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("提交选号出错：{0}({1})", 
            submitResponse.Result.RetMessage, submitResponse.Result.RetCode.ToString()));
        }
      }
      return submitResponse;
    }
  }
}

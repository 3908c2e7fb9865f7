/*
 * Revokes conditional orders for the logged-in user through the "IssueTrader" communicator, one
 * request per order number, either blocking or on a thread-pool thread that reports through a
 * callback. Both paths funnel into ConditionRevoke, which returns every non-null reply, including
 * ones with a negative return code. A null condition or callback is thrown as ArgumentException to
 * the caller, while failures during the revoke become an empty list.
 */
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service
{
    public class ConditionRevokeService
    {
        //条件下单撤销同步接口
        public List<ConditionRevokeResponseVO> ConditionRevokeBySync(ConditionRevokeConditionVO conditionRevokeConditionVO)
        {
            // The check sits outside the try, so the ArgumentException reaches the caller instead
            // of becoming an empty list.
            if (null == conditionRevokeConditionVO)
            {
                throw new ArgumentException("同步条件下单撤销委托单出错，参数conditionRevokeConditionVO值为null");
            }
            try
            {
                List<ConditionRevokeResponseVO> responseVO = ConditionRevoke(conditionRevokeConditionVO);
                return responseVO;
            }
            catch (Exception ex)
            {
                //记录log日志
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // Exceptions from ConditionRevoke, such as no logged-in user, are logged and
                // reported as an empty list, which looks the same as a request with no order
                // numbers.
                return new List<ConditionRevokeResponseVO>();
            }
        }

        //条件下单撤销异步接口
        public void ConditionRevokeByAsync(ConditionRevokeConditionVO conditionRevokeConditionVO, WaitCallback callback)
        {
            if (null == conditionRevokeConditionVO)
            {
                throw new ArgumentException("异步条件下单撤销委托单出错，参数conditionRevokeConditionVO值为null");
            }
            if (null == callback)
            {
                throw new ArgumentException("异步条件下单撤销委托单出错，参数callback值为null");
            }
            WaitCallStateVO stateInfo = new WaitCallStateVO();
            stateInfo.RequestCondition = conditionRevokeConditionVO;
            stateInfo.CallBack = callback;
            WaitCallback threadDelegate=new WaitCallback(this.ConditionRevokeState);
            // Returns once the work is queued; the callback runs later on a pool thread.
            ThreadPool.QueueUserWorkItem(threadDelegate, stateInfo);
        }

        //条件下单撤销异步调用参数转换
        private void ConditionRevokeState(Object o)
        {
            if (null == o)
            {
                throw new Exception("条件下单撤销委托单出错,参数为空");
            }
            // Marks that ConditionRevoke finished, so an exception thrown by the callback itself
            // does not trigger a second callback call with an empty list.
            bool revoked = false;
            try
            {
                WaitCallStateVO info = (WaitCallStateVO)o;
                ConditionRevokeConditionVO conditionRevokeConditionVO = (ConditionRevokeConditionVO)info.RequestCondition;
                List<ConditionRevokeResponseVO> responseVO = ConditionRevoke(conditionRevokeConditionVO);
                revoked = true;
                info.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                // The as-cast keeps the handler from throwing again when o is not a
                // WaitCallStateVO; then no callback is made.
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!revoked && failedState != null && failedState.CallBack != null)
                {
                    // A caller waiting on the callback still gets an answer when the revoke fails:
                    // an empty list.
                    failedState.CallBack(new List<ConditionRevokeResponseVO>());
                }
            }
        }

        //内部条件下单撤销方法
        private List<ConditionRevokeResponseVO> ConditionRevoke(ConditionRevokeConditionVO ConditionRevokeReqVO)
        {

            //添加用户参数
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                throw new Exception("条件下单撤销委托单出错，用户信息为空");
            }
            List<ConditionRevokeResponseVO> ConditionResponseVOList = new List<ConditionRevokeResponseVO>();
            // One request object is filled once with user, customer and session, then reused, with
            // only ConditionOrderNo changed on each pass.
            ConditionRevokeRequestVO request = new ConditionRevokeRequestVO();
            request.UserID = userInfo.UserID;
            request.CustomerID = ConditionRevokeReqVO.CustomerID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            for (int i = 0; i < ConditionRevokeReqVO.ConditionOrderNo.Count; i++)
            {
                request.ConditionOrderNo = ConditionRevokeReqVO.ConditionOrderNo[i];
                ConditionRevokeResponseVO response =(ConditionRevokeResponseVO) IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(request);
                // A null reply is skipped, so the result can hold fewer entries than order
                // numbers: three numbers where the second gets no reply and the third returns
                // RetCode -1 give a two-entry list, the first and third replies.
                if (null == response)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("条件下单撤销委托单出错：返回包为空");
                    continue;
                }
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("条件下单撤销委托单出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                } 
                // Replies with a negative RetCode are still added after being recorded and logged,
                // so callers must check each entry's Result.
                ConditionResponseVOList.Add(response);
            }
            return ConditionResponseVOList;
        }

    }
}

/*
 * Asks the server for the maximum quantity the current user may take in the ratio allotment named
 * by AssignID, either blocking or on a thread-pool thread with a callback. Both paths run
 * QueryIssueRatioAssignMaxQtyInfo. It builds the request from the logged-in user's ID and session
 * plus the condition's AssignID, and sends it through the "IssuePurchase" communicator in
 * IssueMemoryData. Unlike the purchase call, a negative RetCode yields null, so a non-null result
 * always means the server reported success.
 */
using System;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using System.Threading;
using IssueService.VO.IssueOperateVO;
using SYSCommon.VO.CommonVO;
using SYSCommon;


namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    ///  查询比例配售最大数量(同步异步)
    /// </summary>
    public class IssueRatioAssignMaxQtyQueryService
    {
        #region 同步异步调用方法
        /// <summary>
        /// 同步调用查询比例配售最大数量方法
        /// </summary>
        public IssueRatioAssignMaxQtyQueryResponseVO QueryIssueRatioAssignMaxQtyBySync(IssueRatioAssignMaxQtyQueryConditionVO condition)
        {
            // No null check comes before the call. A null condition throws when AssignID is read,
            // and this catch turns that, like any other exception, into a logged message and a
            // null return.
            try
            {
                return QueryIssueRatioAssignMaxQtyInfo(condition);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                            string.Format("同步查询比例配售最大数量出错:{0}", exce.Message.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步调用查询比例配售最大数量方法
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void QueryIssueRatioassignByAsync(IssueRatioAssignMaxQtyQueryConditionVO condition, WaitCallback callback)
        {
            // The pool passes a single state object, so the condition and callback are bundled
            // here; neither is checked for null.
            WaitCallStateVO stateVO = new WaitCallStateVO();
            stateVO.CallBack = callback;
            stateVO.RequestCondition = condition;
            WaitCallback waitCallback = new WaitCallback(QueryIssueRatioassignInfoState);
            // The query runs later on a pool thread, and the callback is invoked there, not on the
            // caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, stateVO);
        }

        /// <summary>
        /// 调用底层的比例配售最大数量状态方法
        /// </summary>
        private void QueryIssueRatioassignInfoState(object o)
        {
            // An exception is logged and ends the work without invoking the callback; ordinary
            // failures still reach the callback as null.
            try
            {
                WaitCallStateVO stateVO = (WaitCallStateVO)o;
                IssueRatioAssignMaxQtyQueryConditionVO condition = (IssueRatioAssignMaxQtyQueryConditionVO)stateVO.RequestCondition;
                IssueRatioAssignMaxQtyQueryResponseVO responseVo = QueryIssueRatioAssignMaxQtyInfo(condition);
                stateVO.CallBack(responseVo);
            }
            catch (Exception exce)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exce.Message.ToString());
            }

        }

        #endregion


        #region 底层实际调用方法
        /// <summary>
        /// 查询比例配售最大数量方法
        /// </summary>
        private IssueRatioAssignMaxQtyQueryResponseVO QueryIssueRatioAssignMaxQtyInfo(IssueRatioAssignMaxQtyQueryConditionVO condition)
        {
            // Needs a stored current user; without one, nothing is sent and null is returned.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售最大数量查询出错，用户信息为空");
                return null;
            }

            IssueRatioAssignMaxQtyQueryRequestVO issueRatioAssignMaxQtyQueryRequestVO
                = new IssueRatioAssignMaxQtyQueryRequestVO();
            issueRatioAssignMaxQtyQueryRequestVO.UserID = userInfoVO.UserID;
            issueRatioAssignMaxQtyQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();
            issueRatioAssignMaxQtyQueryRequestVO.AssignID = condition.AssignID;

            //取得结果
            IssueRatioAssignMaxQtyQueryResponseVO issueRatioAssignMaxQtyQueryResponseVO
                = (IssueRatioAssignMaxQtyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"]
                .GetRepsonseVOByRequestVO(issueRatioAssignMaxQtyQueryRequestVO);


            // Stays null unless the server answered with a non-negative RetCode, so the three
            // outcomes (no packet, error code, success) collapse into null versus the response.
            IssueRatioAssignMaxQtyQueryResponseVO responseVo = null;
            if (issueRatioAssignMaxQtyQueryResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(
                    "比例配售最大数量查询出错，返回包为空");
            }
            else
            {
                // A RetCode of -1, say, is logged as the RetMessage followed by (-1) and passed to
                // SetRetMessage under "IssuePurchase"; 0 counts as success.
                if (issueRatioAssignMaxQtyQueryResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage(
                        "IssuePurchase", issueRatioAssignMaxQtyQueryResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("比例配售最大数量查询出错：{0}({1})",
                        issueRatioAssignMaxQtyQueryResponseVO.Result.RetMessage,
                        issueRatioAssignMaxQtyQueryResponseVO.Result.RetCode.ToString()));
                }
                else
                {
                    responseVo = issueRatioAssignMaxQtyQueryResponseVO;
                }
            }
            return responseVo;
        }
        #endregion
    }

}

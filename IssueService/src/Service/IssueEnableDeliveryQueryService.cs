/*
 * Queries the current user's deliverable issue entries through the "IssueDelivery" communicator,
 * either synchronously or on a thread-pool thread that passes the list to a callback. Both routes
 * share one private query. It builds a request from the logged-in user's ID and session ID and
 * returns the reply's result collection as it came, with nothing cached. A missing user, a missing
 * reply or a negative RetCode is logged and gives null. An exception gives null on the sync path,
 * while on the async path the callback is then not called.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueService.Service
{
    namespace IssueOperateService
    {
        public class IssueEnableDeliveryQueryService
        {
            public List<IssueEnableDeliveryQueryResultCollectionVO> QueryIssueEnableDeliveryBySync()
            {
                try
                {
                    return QueryIssueEnableDeliveryInfo();
                }
                catch (Exception ex)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询可交收申请出错:{0}", ex.Message.ToString()));
                    return null;
                }
            }

            /// <summary>
            /// The callback itself is the thread-pool state object, with no WaitCallStateVO
            /// wrapper; QueryIssueEnableDeliveryInfoState casts it back.
            /// </summary>
            public void QueryIssueEnableDeliveryByAsync(WaitCallback callback)
            {
                WaitCallback queryIssueEnableDeliveryCallback = new WaitCallback(QueryIssueEnableDeliveryInfoState);
                ThreadPool.QueueUserWorkItem(queryIssueEnableDeliveryCallback, callback);
            }

            private void QueryIssueEnableDeliveryInfoState(object o)
            {
                try
                {
                    WaitCallback waitCallerStateVOInfo = (WaitCallback)o;
                    List<IssueEnableDeliveryQueryResultCollectionVO> resultVOList = QueryIssueEnableDeliveryInfo();
                    // The callback receives the list, or null when the query failed.
                    waitCallerStateVOInfo.Invoke(resultVOList);
                }
                catch (Exception ex)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                }
            }

            private List<IssueEnableDeliveryQueryResultCollectionVO> QueryIssueEnableDeliveryInfo()
            {
                SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
                if (userInfoVO == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("可交收申请查询出错，用户信息为空");
                    return null;
                }

                IssueEnableDeliveryQueryRequestVO issueEnableDeliveryQueryRequestVO = new IssueEnableDeliveryQueryRequestVO();
                issueEnableDeliveryQueryRequestVO.UserID = userInfoVO.UserID;
                issueEnableDeliveryQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

                IssueEnableDeliveryQueryResponseVO issueEnableDeliveryQueryResponseVO = (IssueEnableDeliveryQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(issueEnableDeliveryQueryRequestVO);
                List<IssueEnableDeliveryQueryResultCollectionVO> issueEnableDeliveryQueryResultCollectionVOList = null;

                if (issueEnableDeliveryQueryResponseVO == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("可交收申请查询出错，返回包为空");
                    return null;
                }
                // Only negative codes are errors: the Result goes to SetRetMessage under
                // "IssueDelivery" and null is returned, while 0 or positive codes fall through.
                if (issueEnableDeliveryQueryResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", issueEnableDeliveryQueryResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("可交收申请查询出错：{0}({1})", issueEnableDeliveryQueryResponseVO.Result.RetMessage, issueEnableDeliveryQueryResponseVO.Result.RetCode.ToString()));
                    return null;
                }

                // Returns the reply's own collection object, not a copy.
                issueEnableDeliveryQueryResultCollectionVOList = issueEnableDeliveryQueryResponseVO.ResultList.ResultCollection;

                return issueEnableDeliveryQueryResultCollectionVOList;
            }
        }
    }
}

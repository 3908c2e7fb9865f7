/*
 * Queries the commodities open to reissue through the "IssuePurchase" communicator, either
 * synchronously or on a thread-pool thread that passes the list to a callback. One private query
 * serves both. It sends the logged-in user's ID and session ID and returns the reply's result
 * collection unchanged, with no caching. A missing user, a missing reply or a negative RetCode is
 * logged and gives null. An exception thrown on the async path is logged and the callback is
 * skipped.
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
        public class ReissueCommodityQueryService
        {
            public List<ReissueCommodityQueryResultCollectionVO> QueryReissueCommodityBySync()
            {
                try
                {
                    return QueryReissueCommodityInfo();
                }
                catch (Exception ex)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询二次发行商品出错:{0}", ex.Message.ToString()));
                    return null;
                }
            }

            /// <summary>
            /// Passes the callback directly as the thread-pool state;
            /// QueryReissueCommodityInfoState casts it back before invoking it.
            /// </summary>
            public void QueryReissueCommodityByAsync(WaitCallback callback)
            {
                WaitCallback queryReissueCommodityCallback = new WaitCallback(QueryReissueCommodityInfoState);
                ThreadPool.QueueUserWorkItem(queryReissueCommodityCallback, callback);
            }

            private void QueryReissueCommodityInfoState(object o)
            {
                try
                {
                    WaitCallback waitCallerStateVOInfo = (WaitCallback)o;
                    List<ReissueCommodityQueryResultCollectionVO> resultVOList = QueryReissueCommodityInfo();
                    // The callback gets the commodity list, or null when the query failed.
                    waitCallerStateVOInfo.Invoke(resultVOList);
                }
                catch (Exception ex)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                }
            }

            private List<ReissueCommodityQueryResultCollectionVO> QueryReissueCommodityInfo()
            {
                SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
                if (userInfoVO == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("二次发行商品查询出错，用户信息为空");
                    return null;
                }

                ReissueCommodityQueryRequestVO reissueCommodityQueryRequestVO = new ReissueCommodityQueryRequestVO();
                reissueCommodityQueryRequestVO.UserID = userInfoVO.UserID;
                reissueCommodityQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();

                ReissueCommodityQueryResponseVO reissueCommodityQueryResponseVO = (ReissueCommodityQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(reissueCommodityQueryRequestVO);
                List<ReissueCommodityQueryResultCollectionVO> reissueCommodityQueryResultCollectionVOList = null;

                if (reissueCommodityQueryResponseVO == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("二次发行商品查询出错，返回包为空");
                    return null;
                }
                // A negative RetCode passes the Result to SetRetMessage under "IssuePurchase" and
                // returns null; other codes are treated as success.
                if (reissueCommodityQueryResponseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", reissueCommodityQueryResponseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("二次发行商品查询出错：{0}({1})", reissueCommodityQueryResponseVO.Result.RetMessage, reissueCommodityQueryResponseVO.Result.RetCode.ToString()));
                    return null;
                }

                // The list handed back is the reply's own collection object.
                reissueCommodityQueryResultCollectionVOList = reissueCommodityQueryResponseVO.ResultList.ResultCollection;

                return reissueCommodityQueryResultCollectionVOList;
            }
        }
    }
}

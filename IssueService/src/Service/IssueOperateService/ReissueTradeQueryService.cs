/*
 * Fetches the secondary-issue result list for the logged-in user over the "IssuePurchase" channel,
 * either synchronously or through the thread pool with a callback. Both paths call
 * QueryReissueTradeInfo. It sends the current user's ID and session and returns the response's
 * result collection only for a non-negative RetCode. Failures give null.
 */
using System;
using System.Collections.Generic;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO.IssueOperateVO;
using SYSCommon.Library;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 二次发行中签
    /// </summary>
    public class ReissueTradeQueryService
    {
        #region 同步查询区域                
        /// <summary>
        /// 同步查询二次发行中签按
        /// </summary>
        public List<ReissueTradeQueryResultCollectionVO> QueryReissueTradeBySync()
        {
            // Exceptions thrown during the request are logged here and reported as null, the same
            // value used for logical failures.
            try
            {
                return QueryReissueTradeInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询二次发行中签出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步查询区域       
        /// <summary>
        /// 异步查询二次发行中签
        /// </summary>
        public void QueryReissueTradeByAsync(WaitCallback callback)
        {
            // No argument check here. A null callback is only discovered when the worker invokes
            // it, and the resulting exception is logged.
            WaitCallback temp = new WaitCallback(QueryReissueTradeInfoState);
            ThreadPool.QueueUserWorkItem(temp, callback);
        }

        /// <summary>
        /// The callback receives the list or null. If the query throws, the callback is skipped and
        /// only a log entry remains.
        /// </summary>
        private void QueryReissueTradeInfoState(Object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<ReissueTradeQueryResultCollectionVO> result = QueryReissueTradeInfo();
                callback(result);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 查询二次发行中签实际操作
        /// </summary>
        /// <returns></returns>
        private List<ReissueTradeQueryResultCollectionVO> QueryReissueTradeInfo()
        {
            UserInfoVO _user = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (_user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行中签查询出错，用户信息为空");
                return null;
            }

            ReissueTradeQueryRequestVO requestReissueWinBill = new ReissueTradeQueryRequestVO();
            requestReissueWinBill.UserID = _user.UserID;
            requestReissueWinBill.SessionID = _user.UserLogoedInfo.SessionID.ToString();

            // The same "IssuePurchase" channel serves the commodity, application and
            // maximum-quantity calls in this document; the response is cast to the query's own
            // response type.
            ReissueTradeQueryResponseVO responseReissueWinBill = (ReissueTradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestReissueWinBill);
            List<ReissueTradeQueryResultCollectionVO> result = null;
            if (responseReissueWinBill == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("二次发行中签查询出错，返回包为空");
            }
            else
            {
                // Example: a RetCode of -5 leaves result null after logging the filled message. A
                // RetCode of 0 takes ResultList.ResultCollection as the result.
                if (responseReissueWinBill.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseReissueWinBill.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("二次发行中签查询出错：{0}({1})", responseReissueWinBill.Result.RetMessage, responseReissueWinBill.Result.RetCode.ToString()));
                }
                else
                {
                    result = responseReissueWinBill.ResultList.ResultCollection;
                }
            }

            return result;
        }
        #endregion
    }
}

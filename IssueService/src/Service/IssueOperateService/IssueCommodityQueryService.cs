/*
 * Fetches the list of issue commodities for the logged-in user over the "IssuePurchase" channel,
 * either on the calling thread or on a thread-pool thread that hands the list to a callback. Both
 * entry points run the same private query, which builds a request from the current user's ID and
 * session, sends it, and passes on the response's result collection only when RetCode is not
 * negative. The synchronous path turns every failure into null.
 */
using System;
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService.VO.IssueOperateVO;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using SYSCommon.VO.CommonVO;
using IssueService.VO;
using SYSCommon.Library;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行商品查询
    /// </summary>
    public class IssueCommodityQueryService
    {
        #region 同步查询区域                
        /// <summary>
        /// 同步查询发行商品按
        /// </summary>
        public List<IssueCommodityQueryResultCollectionVO> QueryIssueCommodityBySync()
        {
            // Exceptions from the query, such as an unregistered channel key or an empty current
            // user ID, are logged here and turned into null. A null return therefore covers every
            // kind of failure.
            try
            {
                return QueryIssueCommodityInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询发行商品出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步查询区域       
        /// <summary>
        /// 异步查询发行商品
        /// </summary>
        public void QueryIssueCommodityByAsync(WaitCallback callback)
        {
            // The caller's callback travels as the work item's state object. A null callback is
            // not rejected here: invoking it later throws, and that exception is logged in
            // QueryIssueCommodityInfoState.
            WaitCallback temp = new WaitCallback(QueryIssueCommodityInfoState);
            ThreadPool.QueueUserWorkItem(temp, callback);
        }

        /// <summary>
        /// Runs on a pool thread. The callback gets the list or null, but if the query throws, the
        /// exception is logged and the callback is never invoked.
        /// </summary>
        private void QueryIssueCommodityInfoState(Object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<IssueCommodityQueryResultCollectionVO> result = QueryIssueCommodityInfo();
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
        /// 查询发行商品实际操作
        /// </summary>
        /// <returns></returns>
        private List<IssueCommodityQueryResultCollectionVO> QueryIssueCommodityInfo()
        {
            UserInfoVO _user = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (_user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行商品查询出错，用户信息为空");
                return null;
            }

            // Besides the user info, this query needs the current user's entry in IssueMemoryData;
            // without it the request is not sent.
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行商品查询出错，用户数据为空");
                return null;
            }

            IssueCommodityQueryRequestVO requestReissueWinBill = new IssueCommodityQueryRequestVO();
            requestReissueWinBill.UserID = _user.UserID;
            requestReissueWinBill.SessionID = _user.UserLogoedInfo.SessionID.ToString();

            IssueCommodityQueryResponseVO responseReissueWinBill =
                (IssueCommodityQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(requestReissueWinBill);
            List<IssueCommodityQueryResultCollectionVO> result = null;
            if (responseReissueWinBill == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行商品查询出错，返回包为空");
            }
            else
            {
                // A negative RetCode marks a failed request: the message is filled in and logged,
                // and null is returned. A RetCode of 0 or any positive value counts as success,
                // and the collection is passed on.
                if (responseReissueWinBill.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", responseReissueWinBill.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("发行商品查询出错：{0}({1})", responseReissueWinBill.Result.RetMessage, responseReissueWinBill.Result.RetCode.ToString()));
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

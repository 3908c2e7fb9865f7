/*
 * Queries delivery applications for the logged-in user over the "IssueDelivery" channel, either
 * synchronously or through the thread pool with a callback. Both paths share
 * QueryIssueDeliveryInfo, which needs only the current user's ID and session. Unlike the commodity
 * query, it does not need a per-user data entry in IssueMemoryData. The result collection is
 * handed back only for a non-negative RetCode; otherwise the outcome is null.
 */
using System;
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using SYSCommon.Library;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 交收申请
    /// </summary>
    public class IssueDeliveryQueryService
    {
        #region 同步查询区域                
        /// <summary>
        /// 同步查询交收申请按
        /// </summary>
        public List<IssueDeliveryQueryResultCollectionVO> QueryIssueDeliveryBySync()
        {
            // A missing "IssueDelivery" channel or an unset IssueCommunicates throws inside the
            // query; both are logged here and reported as null.
            try
            {
                return QueryIssueDeliveryInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询交收申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步查询区域       
        /// <summary>
        /// 异步查询交收申请
        /// </summary>
        public void QueryIssueDeliveryByAsync(WaitCallback callback)
        {
            // The callback itself is passed as the state object, so the worker casts it back to
            // WaitCallback.
            WaitCallback temp = new WaitCallback(QueryIssueDeliveryInfoState);
            ThreadPool.QueueUserWorkItem(temp, callback);
        }

        /// <summary>
        /// If the query throws, the error is logged and the callback is not called. A null result,
        /// by contrast, is still delivered to the callback.
        /// </summary>
        private void QueryIssueDeliveryInfoState(Object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;
                List<IssueDeliveryQueryResultCollectionVO> result = QueryIssueDeliveryInfo();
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
        /// 查询交收申请实际操作
        /// </summary>
        /// <returns></returns>
        private List<IssueDeliveryQueryResultCollectionVO> QueryIssueDeliveryInfo()
        {
            UserInfoVO _user = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (_user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收申请查询出错，用户信息为空");
                return null;
            }

            IssueDeliveryQueryRequestVO requestReissueWinBill = new IssueDeliveryQueryRequestVO();
            requestReissueWinBill.UserID = _user.UserID;
            // The session ID goes into the request in its string form.
            requestReissueWinBill.SessionID = _user.UserLogoedInfo.SessionID.ToString();

            IssueDeliveryQueryResponseVO responseReissueWinBill =
                (IssueDeliveryQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(requestReissueWinBill);
            List<IssueDeliveryQueryResultCollectionVO> result = null;
            if (responseReissueWinBill == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("交收申请查询出错，返回包为空");
            }
            else
            {
                // Example: a RetCode of -1 fills and logs RetMessage and leaves result null. A
                // RetCode of 0 returns ResultList.ResultCollection, whose contents the server
                // decides.
                if (responseReissueWinBill.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseReissueWinBill.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(
                        string.Format("交收申请查询出错：{0}({1})", responseReissueWinBill.Result.RetMessage, responseReissueWinBill.Result.RetCode.ToString()));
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

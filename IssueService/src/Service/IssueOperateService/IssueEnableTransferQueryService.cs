/*
 * Fetches the logged-in user's transferable-application list from the "IssueDelivery" communicate
 * channel, either blocking the caller or on a thread-pool thread. Both public methods go through
 * QueryIssueEnableTransferInfo, which reads the current user from CommonMemoryData, fills a
 * request with that user's ID and session ID, and sends it through IssueMemoryData. The result is
 * null when there is no user, no response or a negative return code, and the server's list
 * otherwise. The synchronous path turns any exception into a logged null, while the asynchronous
 * path hands the list to the caller's WaitCallback.
 */
using System;
using System.Collections.Generic;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.CommonVO;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 可过户申请查询服务
    /// </summary>
    public class IssueEnableTransferQueryService
    {
        /// <summary>
        /// 可过户申请查询(同步)
        /// </summary>
        /// <returns>可过户申请查询响应包</returns>
        public List<IssueEnableTransferQueryResultCollectionVO> QueryIssueEnableTransferBySync()
        {
            try
            {
                return QueryIssueEnableTransferInfo();
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询可过户申请出错:{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 可过户申请查询(异步)
        /// </summary>
        /// <param name="callback">回调，参数为可过户申请查询结果</param>
        public void QueryIssueEnableTransferByAsync(WaitCallback callback)
        {
            WaitCallback waitCallBack = new WaitCallback(QueryIssueEnableTransferInfoState);
            // The caller's callback is passed as the pool state object and is not run here;
            // QueryIssueEnableTransferInfoState casts it back and invokes it on the pool thread.
            ThreadPool.QueueUserWorkItem(waitCallBack, callback);
        }

        private void QueryIssueEnableTransferInfoState(object o)
        {
            try
            {
                WaitCallback callBack = (WaitCallback)o;
                List<IssueEnableTransferQueryResultCollectionVO> vo = QueryIssueEnableTransferInfo();
                callBack(vo);
            }
            catch (Exception ex)
            {
                // When the query itself throws, only the message is logged and the caller's
                // callback is never invoked, so an async caller gets no reply in that case.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private List<IssueEnableTransferQueryResultCollectionVO> QueryIssueEnableTransferInfo()
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可过户申请查询出错，用户信息为空");
                return null;
            }
            IssueEnableTransferQueryRequestVO vo = new IssueEnableTransferQueryRequestVO();
            vo.UserID = curUserInfo.UserID;
            vo.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();
            IssueEnableTransferQueryResponseVO issueEnableTransferQueryResponseVO = (IssueEnableTransferQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(vo);
            List<IssueEnableTransferQueryResultCollectionVO> retVO = null;
            if (issueEnableTransferQueryResponseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("可过户申请查询出错，返回包为空");
            }
            else if (issueEnableTransferQueryResponseVO.Result.RetCode < 0)
            {
                // The server's Result is handed to IssueMemoryData under the same "IssueDelivery"
                // key used to send the request, before the error is logged and null returned.
                IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", issueEnableTransferQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("可过户申请查询出错：{0}({1})", issueEnableTransferQueryResponseVO.Result.RetMessage, issueEnableTransferQueryResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // Any RetCode of zero or above counts as success; for example RetCode 0 returns
                // ResultList.ResultCollection unchanged, while -1 takes the branch above and
                // leaves retVO null.
                retVO = issueEnableTransferQueryResponseVO.ResultList.ResultCollection;
            }
            return retVO;
        }
    }
}

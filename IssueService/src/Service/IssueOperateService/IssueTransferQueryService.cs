/*
 * Lists the logged-in user's transfer records from the "IssueDelivery" channel. The request
 * carries only the user ID and session, so the service takes no condition. The synchronous and
 * thread-pool entry points share QueryIssueTransferInfo, which yields the server's result
 * collection on success and null on any failure.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon.VO.CommonVO;

using IssueProtocol.Zenvovel;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行交收业务查询数据服务
    /// 过户查询服务
    /// </summary>
    public class IssueTransferQueryService
    {
        /// <summary>
        /// Yields null for a missing user, an empty reply, a negative RetCode or an exception, so
        /// null never means "no records".
        /// </summary>
        public List<IssueTransferQueryResultCollectionVO> QueryIssueTransferBySync() 
        {
            try
            {
                List<IssueTransferQueryResultCollectionVO> resultList = this.QueryIssueTransferInfo();
                return resultList;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询过户出错:{0}", ex.Message.ToString()));
                return null;
            }            
        }

        /// <summary>
        /// The caller's callback is passed directly as the pool state with no wrapper VO, and it
        /// later receives the result list or null.
        /// </summary>
        public void QueryIssueTransferByAsync(WaitCallback callback)
        {
            WaitCallback call = new WaitCallback(this.QueryIssueTransferInfoState);
            ThreadPool.QueueUserWorkItem(call, callback);
        }

        private void QueryIssueTransferInfoState(object o)
        {
            try
            {
                // If the query or the callback throws, the exception is logged and the callback is
                // not invoked again.
                WaitCallback outCallback = (WaitCallback)o;
                List<IssueTransferQueryResultCollectionVO> resultList = this.QueryIssueTransferInfo();
                outCallback(resultList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        private List<IssueTransferQueryResultCollectionVO> QueryIssueTransferInfo()
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户查询出错，用户信息为空"));
                return null;
            }

            IssueTransferQueryRequestVO requestVO = new IssueTransferQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            IssueTransferQueryResponseVO responseVO = (IssueTransferQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(requestVO);

            // Stays null unless the reply is present and its RetCode is zero or positive.
            List<IssueTransferQueryResultCollectionVO> resultList = null;
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户查询出错，返回包为空"));
            }
            else            
            {
                // Failure results are passed to SetRetMessage under "IssueDelivery" before
                // logging.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("过户查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
                }
                else
                {
                    // The server's own collection object is handed back to the caller, not a copy
                    // made here.
                    resultList = responseVO.ResultList.ResultCollection;
                }
            }
            return resultList;
        }
    }
}

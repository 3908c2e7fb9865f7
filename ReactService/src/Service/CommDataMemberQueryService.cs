/*
 * Queries member quote data per commodity from the server and derives customer and member buy and
 * sell prices. The synchronous entry point returns the list, and on failure it logs the error and
 * returns an empty list. The asynchronous one packs the condition and callback into a
 * WaitCallStateVO and runs the query on a thread-pool thread. It then caches the result keyed by
 * CommodityID through MemberCommDataColletionHandle and passes the list to the callback. Both
 * paths share QueryCommDataMemberInfo, which builds the request from the current user's session
 * and calls HandleMemberCommData to fill in the prices.
 */
namespace ReactService.Service
{
    using ReactProtocol.Zenvovel.VO.ReactRequestVO;
    using ReactProtocol.Zenvovel.VO.ReactResponseVO;
    using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
    using ReactService.Handle;
    using ReactService.VO;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public class CommDataMemberQueryService
    {
        /// <summary>
        /// The null check sits outside the try block, so a null condition throws to the caller,
        /// while errors during the query are logged and turned into an empty list. A null result,
        /// which comes back when the server sends an empty list, is passed through unchanged.
        /// </summary>
        public List<CommDataMemberCollectionVO> QueryCommDataMemberBySync(CommDataMemberQueryConditionVO commDataMemberQueryConditionVO)
        {
            if (commDataMemberQueryConditionVO == null)
            {
                throw new ArgumentException("会员行情信息同步查询出错，参数commDataMemberQueryConditionVO值为null");
            }
            try
            {
                return this.QueryCommDataMemberInfo(commDataMemberQueryConditionVO);
            }
            catch (Exception exception)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(exception.Message.ToString());
                return new List<CommDataMemberCollectionVO>();
            }
        }

        /// <summary>
        /// Returns as soon as the work item is queued; the callback later runs on the pool thread,
        /// not on the caller's thread.
        /// </summary>
        public void QueryCommDataMemberByAsync(CommDataMemberQueryConditionVO commDataMemberQueryConditionVO, WaitCallback callback)
        {
            if (commDataMemberQueryConditionVO == null)
            {
                throw new ArgumentException("会员行情信息异步查询出错，参数commDataMemberQueryConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("会员行情信息异步查询出错，参数callback值为null");
            }
            SYSCommon.VO.CommonVO.WaitCallStateVO state = new SYSCommon.VO.CommonVO.WaitCallStateVO();
            state.RequestCondition = commDataMemberQueryConditionVO;
            state.CallBack = callback;
            WaitCallback callBack = new WaitCallback(this.QueryCommDataMemberInfoState);
            ThreadPool.QueueUserWorkItem(callBack, state);
        }

        /// <summary>
        /// If anything here throws, including a repeated CommodityID when filling the dictionary,
        /// the error is only logged: nothing is cached and the callback is not called.
        /// </summary>
        private void QueryCommDataMemberInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("会员行情信息异步查询出错,参数为空");
            }
            try
            {
                SYSCommon.VO.CommonVO.WaitCallStateVO state = (SYSCommon.VO.CommonVO.WaitCallStateVO) o;
                CommDataMemberQueryConditionVO requestCondition = (CommDataMemberQueryConditionVO) state.RequestCondition;
                List<CommDataMemberCollectionVO> list = this.QueryCommDataMemberInfo(requestCondition);
                // A null list skips the cache update but is still handed to the callback.
                if (list != null)
                {
                    Dictionary<string, CommDataMemberCollectionVO> commDataMemberCollectionDictionary = new Dictionary<string, CommDataMemberCollectionVO>();
                    for (int i = 0; i < list.Count; i++)
                    {
                        CommDataMemberCollectionVO member = list[i];
                        commDataMemberCollectionDictionary.Add(member.CommodityID, member);
                    }
                    MemberCommDataColletionHandle.CommDataMemberCollectionAdd(commDataMemberCollectionDictionary);
                }
                state.CallBack(list);
            }
            catch (Exception exception)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(exception.Message.ToString());
            }
        }

        /// <summary>
        /// For a missing response or a negative RetCode it logs the error and returns an empty
        /// list; on a negative code, RetMessage is first overwritten with the text looked up for
        /// that code.
        /// </summary>
        private List<CommDataMemberCollectionVO> QueryCommDataMemberInfo(CommDataMemberQueryConditionVO CommDataMemberReqVO)
        {
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("会员行情信息查询出错，用户信息为空");
            }
            CommDataMemberQueryRequestVO commDataMemberQueryReqVO = new CommDataMemberQueryRequestVO();
            commDataMemberQueryReqVO.UserID = userInfoVO.UserID;
            commDataMemberQueryReqVO.CommodityID = CommDataMemberReqVO.CommodityID;
            commDataMemberQueryReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // The response is cast directly, so a response of another type throws
            // InvalidCastException, which both callers catch and log.
            CommDataMemberQueryResponseVO responseVO = (CommDataMemberQueryResponseVO) ReactService.ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(commDataMemberQueryReqVO);
            List<CommDataMemberCollectionVO> commDataMemberInfoList = new List<CommDataMemberCollectionVO>();
            if (responseVO == null)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("会员行情信息查询出错：返回包为空");
            }
            else if (responseVO.RetCode < 0L)
            {
                responseVO.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(responseVO.RetCode.ToString());
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("会员行情信息查询出错：{0}({1})", responseVO.RetMessage, responseVO.RetCode.ToString()));
            }
            else if (responseVO.ResultList.CommDataMemberList != null)
            {
                commDataMemberInfoList = this.HandleMemberCommData(responseVO.ResultList.CommDataMemberList);
            }
            return commDataMemberInfoList;
        }

        /// <summary>
        /// Changes the items in place and returns them in a new list in the same order; an empty
        /// input yields null, not an empty list. Example: BasePrice 100, MemberBuyPriceDotDiff 2
        /// and MemberSellPriceDotDiff 3 give CustomerBuyPrice 102 and CustomerSellPrice 97.
        /// BuyPrice and SellPrice are derived the same way from the SMember differences.
        /// </summary>
        private List<CommDataMemberCollectionVO> HandleMemberCommData(List<CommDataMemberCollectionVO> commDataMemberInfoList)
        {
            if (commDataMemberInfoList.Count == 0)
            {
                return null;
            }
            List<CommDataMemberCollectionVO> list = new List<CommDataMemberCollectionVO>();
            for (int i = 0; i < commDataMemberInfoList.Count; i++)
            {
                CommDataMemberCollectionVO commData = commDataMemberInfoList[i];
                commData.CustomerBuyPrice = commData.BasePrice + commData.MemberBuyPriceDotDiff;
                commData.CustomerSellPrice = commData.BasePrice - commData.MemberSellPriceDotDiff;
                commData.BuyPrice = commData.BasePrice + commData.SMemberBuyPriceDotDiff;
                commData.SellPrice = commData.BasePrice - commData.SMemberSellPriceDotDiff;
                list.Add(commData);
            }
            return list;
        }
    }
}

/*
 * Queries per-commodity member quote data for the logged-in user, either synchronously or on a
 * thread-pool thread. Both paths build a request from the current user's ID and session plus the
 * requested commodity ID and send it through the shared QuoteCommunicate. Both then derive
 * customer and member buy and sell prices from each row's base price and spreads. The async path
 * also stores the rows, keyed by commodity ID, through MemberCommDataColletionHandle before
 * calling back. Failures are logged through the QuoteMemoryData logger.
 */
namespace QuoteService.Service
{
    using CommunicateInterface.Zenvovel.VO.BinaryVO;
    using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
    using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
    using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
    using QuoteService;
    using QuoteService.Handle;
    using QuoteService.VO;
    using SYSCommon;
    using SYSCommon.Library;
    using SYSCommon.VO.CommonVO;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public class CommDataMemberQueryService
    {
        /// <summary>
        /// Exceptions become an empty list, but an empty member list from the server comes back as
        /// null, because HandleMemberCommData maps that case to null.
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
                QuoteMemoryData.GetInstance().QuoteLogger.Error(exception.Message.ToString());
                return new List<CommDataMemberCollectionVO>();
            }
        }

        /// <summary>
        /// Only checks arguments and queues the work, then returns at once; the result reaches
        /// callback later on a thread-pool thread as its object argument.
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
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = commDataMemberQueryConditionVO;
            state.CallBack = callback;
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.QueryCommDataMemberInfoState), state);
        }

        /// <summary>
        /// Unlike the sync path, this stores results in the shared member collection before calling
        /// back. Exceptions are logged, and the callback then receives an empty list.
        /// </summary>
        private void QueryCommDataMemberInfoState(object o)
        {
            // A null state throws before the try block, so no callback is made in that case.
            if (o == null)
            {
                throw new Exception("会员行情信息异步查询出错,参数为空");
            }
            // Set just before the callback so that, if the callback itself throws, the catch logs
            // it without calling back a second time with an empty list.
            bool callbackInvoked = false;
            try
            {
                WaitCallStateVO rstate = (WaitCallStateVO) o;
                List<CommDataMemberCollectionVO> result = this.QueryCommDataMemberInfo((CommDataMemberQueryConditionVO) rstate.RequestCondition);
                // A null result, which an empty server list produces, skips storage and is passed
                // to the callback as null.
                if (result != null)
                {
                    Dictionary<string, CommDataMemberCollectionVO> dicResultInfo = new Dictionary<string, CommDataMemberCollectionVO>();
                    for (int i = 0; i < result.Count; i++)
                    {
                        CommDataMemberCollectionVO _vo = result[i];
                        // Add throws on a repeated CommodityID; that aborts storage, and the
                        // callback receives an empty list instead.
                        dicResultInfo.Add(_vo.CommodityID, _vo);
                    }
                    MemberCommDataColletionHandle.CommDataMemberCollectionAdd(dicResultInfo);
                }
                callbackInvoked = true;
                rstate.CallBack(result);
            }
            catch (Exception exception)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(exception.Message.ToString());
                // If the state was not a WaitCallStateVO, the earlier cast has already failed and
                // no callback can be found, so only the log entry remains.
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!callbackInvoked && failedState != null && failedState.CallBack != null)
                {
                    try
                    {
                        failedState.CallBack(new List<CommDataMemberCollectionVO>());
                    }
                    catch (Exception callbackEx)
                    {
                        QuoteMemoryData.GetInstance().QuoteLogger.Error(callbackEx.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Throws when no user is logged in; a missing response or a negative return code is logged
        /// and yields an empty list.
        /// </summary>
        private List<CommDataMemberCollectionVO> QueryCommDataMemberInfo(CommDataMemberQueryConditionVO CommDataMemberReqVO)
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                throw new Exception("会员行情信息查询出错，用户信息为空");
            }
            CommDataMemberQueryRequestVO request = new CommDataMemberQueryRequestVO();
            request.UserID = curUserInfo.UserID;
            request.CommodityID = CommDataMemberReqVO.CommodityID;
            request.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            CommDataMemberQueryResponseVO repsonseVO = (CommDataMemberQueryResponseVO) QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(request);
            List<CommDataMemberCollectionVO> list = new List<CommDataMemberCollectionVO>();
            if (repsonseVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("会员行情信息查询出错：返回包为空");
                return list;
            }
            // A negative return code is an error; its text is looked up and logged as text
            // followed by the code in parentheses.
            if (repsonseVO.RetCode < 0L)
            {
                repsonseVO.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(repsonseVO.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("会员行情信息查询出错：{0}({1})", repsonseVO.RetMessage, repsonseVO.RetCode.ToString()));
                return list;
            }
            if (repsonseVO.ResultList.CommDataMemberList != null)
            {
                list = this.HandleMemberCommData(repsonseVO.ResultList.CommDataMemberList);
            }
            return list;
        }

        /// <summary>
        /// Updates the received items in place and returns them in the same order in a new list; an
        /// empty input returns null.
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
                CommDataMemberCollectionVO item = commDataMemberInfoList[i];
                // Example: base 100 with member buy spread 2 and sell spread 3 gives customer buy
                // 102 and sell 97; SMember spreads of 1 and 1 give buy 101 and sell 99.
                item.CustomerBuyPrice = item.BasePrice + item.MemberBuyPriceDotDiff;
                item.CustomerSellPrice = item.BasePrice - item.MemberSellPriceDotDiff;
                item.BuyPrice = item.BasePrice + item.SMemberBuyPriceDotDiff;
                item.SellPrice = item.BasePrice - item.SMemberSellPriceDotDiff;
                list.Add(item);
            }
            return list;
        }
    }
}

/*
 * Queries commodity information for the logged-in user through the "IssueTrader" communicator,
 * either blocking or on a thread-pool thread that hands the result to a callback. Both public
 * entry points funnel into QueryCommodityInfo, which builds the request from the current user's ID
 * and session plus the caller's commodity ID. The asynchronous path packs the condition and
 * callback into a WaitCallStateVO, and QueryCommodityInfoState unpacks it on a pool thread.
 * Failures are logged, not thrown, so callers must tell null (bad input, no user, exception) from
 * an empty list (no reply or a negative return code).
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueService.VO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace IssueService.Service
{
    public class CommodityInfoQueryService
    {
        //商品信息查询同步接口
        public List<CommodityResultCollectionVO> QueryCommodityInfoBySync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO)
        {
            // A null condition is logged and answered with null, the same value a caught exception
            // produces, so callers cannot tell the two apart.
            if (null == commodityInfoQueryConditionVO)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息同步查询出错，参数commodityInfoQueryConditionVO值为null");
                return null;
            }
            try
            {
                List<CommodityResultCollectionVO> responseVO = QueryCommodityInfo(commodityInfoQueryConditionVO);
                return responseVO;
            }
            catch (Exception ex)
            {
                //记录log日志
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return null;
            }
        }

        //商品信息查询异步接口
        public void QueryCommodityInfoByAsync(CommodityInfoQueryConditionVO commodityInfoQueryConditionVO, WaitCallback callback)
        {
            // Validation failures are only logged: nothing is queued and the callback never runs,
            // so a caller waiting on it gets no signal.
            if (null == commodityInfoQueryConditionVO)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息异步查询出错，参数commodityInfoQueryConditionVO值为null");
                return ;
            }
            if (null == callback)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息异步查询出错，参数callback值为null");
                return;
            }
            WaitCallStateVO stateInfo = new WaitCallStateVO();
            stateInfo.RequestCondition = commodityInfoQueryConditionVO;
            stateInfo.CallBack = callback;
            WaitCallback threadDelegate = new WaitCallback(this.QueryCommodityInfoState);
            // Returns as soon as the work is queued; the callback later runs on a pool thread, not
            // the caller's thread.
            ThreadPool.QueueUserWorkItem(threadDelegate, stateInfo);
        }

        //商品信息查询异步调用参数转换
        private void QueryCommodityInfoState(Object o)
        {
            if (null == o)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息异步查询出错，参数o值为null");
                return;
            }
            try
            {
                WaitCallStateVO info = (WaitCallStateVO)o;
                CommodityInfoQueryConditionVO commodityInfoQueryConditionVO = (CommodityInfoQueryConditionVO)info.RequestCondition;
                List<CommodityResultCollectionVO> responseVO = QueryCommodityInfo(commodityInfoQueryConditionVO);
                // The callback gets what the synchronous call would return: null when no user is
                // logged in, otherwise a list that may be empty.
                info.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                // If the cast or the query throws, the error is logged and the callback is not
                // called.
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        //内部商品库存查询方法
        private List<CommodityResultCollectionVO> QueryCommodityInfo(CommodityInfoQueryConditionVO commodityInfoReqVO)
        {
            //添加用户参数
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息查询出错，用户信息为空");
                return null;
            }
            CommodityQueryRequestVO request = new CommodityQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.CommodityID = commodityInfoReqVO.CommodityID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;
            CommodityQueryResponseVO response = (CommodityQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(request);
            List<CommodityResultCollectionVO> results = new List<CommodityResultCollectionVO>();
            // A missing reply or result list yields the empty list created above; this check runs
            // before RetCode is read, so such a reply never reaches SetRetMessage.
            if (null == response||null==response.ResultList)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品信息查询出错：返回包为空");
            }
            else
            {
                // A negative RetCode stores the Result under "IssueTrader" via SetRetMessage, is
                // logged, and returns the empty list; zero or positive passes the server's
                // collection through.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("商品信息查询错误：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
                else
                {
                    results = response.ResultList.ResultCollection;
                }
            }
            return results;
        }

    }
}

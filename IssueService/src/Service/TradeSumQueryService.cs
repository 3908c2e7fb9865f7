/*
 * Fetches the logged-in user's trade summary from the "IssueTrader" channel. QueryTradeSumInfo
 * sends one request, while TryQueryTradeSumInfo repeats it while the server returns an empty
 * collection, pausing between tries. Each has an async wrapper that queues work on the thread pool
 * with a WaitCallStateVO holding only the callback. Unlike the other services, these workers pass
 * null to the callback when the query throws. Only the single-shot query has a synchronous entry
 * point.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon.VO.CommonVO;

using IssueProtocol.Zenvovel;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueService.Service
{
    /// <summary>
    /// 成交查询业务数据服务
    /// 成交汇总查询服务
    /// </summary>
    public class TradeSumQueryService
    {
        /// <summary>
        /// A thrown exception gives an empty list, but user or reply failures inside
        /// QueryTradeSumInfo give null, so callers must handle both.
        /// </summary>
        public List<TradeSumResultCollectionVO> QueryTradeSumSync()
        {            
            try
            {
                List<TradeSumResultCollectionVO> resultList = this.QueryTradeSumInfo();
                return resultList; ;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                return new List<TradeSumResultCollectionVO>();
            }            
        }

        /// <summary>
        /// A null callback is logged and nothing is queued; otherwise the worker answers on a pool
        /// thread.
        /// </summary>
        public void QueryTradeSumAsync(WaitCallback callBack)
        {
            if (callBack == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("成交汇总异步查询出错，参数callBack值为空"));
                return;
            }

            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callBack;

            WaitCallback call = new WaitCallback(this.QueryTradeSumInfoState);
            ThreadPool.QueueUserWorkItem(call, callState);
        }

        private void QueryTradeSumInfoState(object o)
        {
            // called is set just before the callback runs. If the callback itself throws, the
            // error is logged and the callback is not invoked a second time with null; an
            // exception from the query leaves called false, so the callback receives null.
            bool called = false;
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;                

                List<TradeSumResultCollectionVO> resultList = this.QueryTradeSumInfo();
                called = true;
                callState.CallBack(resultList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                if (!called)
                {
                    ((WaitCallStateVO)o).CallBack(null);
                }
            }
        }

        private List<TradeSumResultCollectionVO> QueryTradeSumInfo()
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("成交汇总查询出错，用户信息为空"));
                return null;
            }
            
            TradeSumQueryRequestVO requestVO = new TradeSumQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            // Unlike the services in IssueOperateService, the session ID is assigned without a
            // ToString call.
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            List<TradeSumResultCollectionVO> resultList = new List<TradeSumResultCollectionVO>();
            TradeSumQueryResponseVO responseVO = (TradeSumQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(requestVO);
            if (responseVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("成交汇总查询出错，返回包为空"));
                return null;
            }
            else
            {
                // A negative RetCode is recorded through SetRetMessage for "IssueTrader", and null
                // is returned instead of the reply's list.
                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询成交汇总出错:{0}", responseVO.Result.RetMessage.ToString()));
                    return null;
                }
                else
                {
                    resultList = responseVO.ResultList.ResultCollection;
                }
            }
            return resultList;
        }

        /// <summary>
        /// Queues work the same way as QueryTradeSumAsync, but the worker uses the retrying
        /// TryQueryTradeSumInfo, so the callback can arrive several seconds later.
        /// </summary>
        public void TryQueryTradeSumAsync(WaitCallback callBack)
        {
            if (callBack == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("成交汇总异步查询出错，参数callBack值为空"));
                return;
            }

            WaitCallStateVO callState = new WaitCallStateVO();
            callState.CallBack = callBack;

            WaitCallback call = new WaitCallback(this.TryQueryTradeSumInfoState);
            ThreadPool.QueueUserWorkItem(call, callState);
        }

        private void TryQueryTradeSumInfoState(object o)
        {
            bool called = false;
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;

                // As in QueryTradeSumInfoState, the called flag keeps a throwing callback from
                // being invoked again, while a throwing query still produces a callback with null.
                List<TradeSumResultCollectionVO> resultList = this.TryQueryTradeSumInfo();
                called = true;
                callState.CallBack(resultList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
                if (!called)
                {
                    ((WaitCallStateVO)o).CallBack(null);
                }
            }
        }

        private List<TradeSumResultCollectionVO> TryQueryTradeSumInfo()
        {
            UserInfoVO curUserInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("成交汇总查询出错，用户信息为空"));
                return null;
            }

            TradeSumQueryRequestVO requestVO = new TradeSumQueryRequestVO();
            requestVO.UserID = curUserInfo.UserID;
            requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID;

            List<TradeSumResultCollectionVO> resultList = new List<TradeSumResultCollectionVO>();
            // num counts empty replies: at most four requests are sent, and each empty reply is
            // followed by a one-second sleep. For example, three empty replies and then data
            // return that data after about 3 s; four empty replies return the empty list after
            // about 4 s.
            int num = 0;
            while(num < 4)
            {
                TradeSumQueryResponseVO responseVO = (TradeSumQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(requestVO);
                // A missing ResultList or collection counts as no reply and returns null before
                // RetCode is checked, so SetRetMessage is not called in that case.
                if (responseVO == null || responseVO.ResultList == null || responseVO.ResultList.ResultCollection == null)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("成交汇总查询出错，返回包为空"));
                    return null;
                }

                if (responseVO.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", responseVO.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询成交汇总出错:{0}", responseVO.Result.RetMessage.ToString()));
                    return null;
                }

                // An empty collection is treated neither as an error nor as a result here; it only
                // triggers another try.
                if (responseVO.ResultList.ResultCollection.Count == 0)
                {
                    num++;
                    Thread.Sleep(1000);
                }
                else
                {
                    resultList = responseVO.ResultList.ResultCollection;
                    break;
                }                
            }            
            // Holds the first non-empty collection, or the empty list created above when all four
            // tries came back empty.
            return resultList;
        }
    }
}

/*
 * Queries the current user's firm-level position totals from the trading server, either blocking
 * or on a thread-pool thread. Both paths build the request in QueryFirmHoldSumInfo from the
 * logged-in user's ID and session ID and send it through ReactMemoryData's ReactCommunicate. A
 * missing response or a negative return code is logged and becomes an empty list. Only the
 * asynchronous path stores the results, keyed by CommodityID, through FirmHoldSumCollectionHandle,
 * and then it invokes the caller's callback.
 */
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System;
using System.Collections.Generic;
using System.Threading;
using UtilLog.Log;

namespace ReactService.Service
{
    /// <summary>
    /// 会员持仓合计服务类
    /// </summary>
    public class FirmHoldSumQueryService
    {
        /// <summary>
        /// 会员持仓合计同步方法 
        /// </summary>
        /// <returns>会员持仓【FirmHoldSumCollectionVO】</returns>
        public List<FirmHoldSumCollectionVO> QueryFirmHoldSumBySync()
        {
            try
            {
                // Any exception, including a missing user or a missing ResultList, is logged and
                // replaced with an empty list, so no exception reaches the caller.
                List<FirmHoldSumCollectionVO> details = QueryFirmHoldSumInfo();
                return details;
            }
            catch(Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
                return new List<FirmHoldSumCollectionVO>();
            }
        }
        /// <summary>
        /// 会员持仓合计异步方法
        /// </summary>
        /// <param name="callback">会员持仓合计回调方法</param>
        public void QueryFirmHoldSumByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("综合会员持仓合计异步查询出错，参数callback值为null");
            }

            // The callback travels inside a WaitCallStateVO as the work item's state object, and
            // QueryFirmHoldSumInfoState unpacks it on the pool thread.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            WaitCallback waitcb = new WaitCallback(QueryFirmHoldSumInfoState);
            ThreadPool.QueueUserWorkItem(waitcb, state);
        }
        /// <summary>
        /// 会员持仓合计请求方法
        /// </summary>
        /// <param name="o">会员持仓合计回调参数</param>
        private void QueryFirmHoldSumInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("综合会员持仓合计异步查询出错,参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<FirmHoldSumCollectionVO> details = QueryFirmHoldSumInfo();
                // details can be null only when the server's FirmHoldSumList is null. In that case
                // nothing is stored, but the callback still receives null.
                if (details != null)
                {
                    Dictionary<string, FirmHoldSumCollectionVO> firmHoldSumDetails = new Dictionary<string, FirmHoldSumCollectionVO>();
                    for (int i = 0; i < details.Count; i++)
                    {
                        FirmHoldSumCollectionVO firmHoldSumDetail = details[i];
                        // Dictionary.Add throws on a repeated CommodityID. That exception is
                        // caught below, so nothing is stored and the callback is not invoked.
                        firmHoldSumDetails.Add(firmHoldSumDetail.CommodityID, firmHoldSumDetail);
                    }
                    FirmHoldSumCollectionHandle.FirmHoldSumCollectionAdd(firmHoldSumDetails);
                }

                // The callback receives the list, not the dictionary. An empty list can mean
                // either no positions or a failed query, and the caller cannot tell which from the
                // argument alone.
                state.CallBack(details);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 会员持仓合计请求方法
        /// </summary>
        /// <returns>会员持仓【FirmHoldSumCollectionVO】</returns>
        private List<FirmHoldSumCollectionVO> QueryFirmHoldSumInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("综合会员持仓合计查询出错，用户信息为空");
            }

            FirmHoldSumQueryRequestVO firmHoldSumQueryReq = new FirmHoldSumQueryRequestVO();
            firmHoldSumQueryReq.UserID = userInfo.UserID;
            firmHoldSumQueryReq.SessionID = userInfo.UserLogoedInfo.SessionID;
            FirmHoldSumQueryResponseVO firmHoldSumQueryRes = (FirmHoldSumQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(firmHoldSumQueryReq);
            List<FirmHoldSumCollectionVO> details = new List<FirmHoldSumCollectionVO>();
            if (firmHoldSumQueryRes != null)
            {
                // A negative return code marks failure. Before logging, the message is replaced
                // with the text SysErrorCode gives for that code, and the initial empty list is
                // returned.
                if (firmHoldSumQueryRes.Result.RetCode < 0)
                {
                    firmHoldSumQueryRes.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(firmHoldSumQueryRes.Result.RetCode.ToString());
                    ReactMemoryData.GetInstance().ReactLogger.Error(String.Format("综合会员持仓合计查询出错：{0}({1})", firmHoldSumQueryRes.Result.RetMessage, firmHoldSumQueryRes.Result.RetCode.ToString()));
                }
                else
                {
                    details = firmHoldSumQueryRes.ResultList.FirmHoldSumList;
                }
            }
            else
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("综合会员持仓合计查询出错：返回包为空");
            }
            return details;
        }


    }
}

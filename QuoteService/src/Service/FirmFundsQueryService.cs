/*
 * Queries the fund records of the logged-in user's member and returns them as a list, either
 * directly or through a callback on a thread-pool thread. QueryFirmFundsInfo sends a request built
 * from the user's ID and session over the shared QuoteCommunicate channel. It hands back the
 * server's list only when RetCode is non-negative. Every failure, whether a missing user, a null
 * reply, a negative code or an exception, ends as a logged error and an empty list. The async path
 * also stores the result through FirmFundsCollectionHandle before invoking the callback, so the
 * stored copy is updated before the caller sees it.
 */
using System;
using System.Collections.Generic;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using UtilLog;
using QuoteService.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using QuoteService.Handle;

namespace QuoteService.Service
{
    /// <summary>
    /// 会员资金信息查询
    /// </summary>
    public class FirmFundsQueryService
    {
        #region 方法列表
        /// <summary>
        /// 会员资金信息查询（同步返回）
        /// </summary>
        public List<FirmFundsCollectionVO> QueryFirmFundsInfoBySync()
        {
            try
            {
                List<FirmFundsCollectionVO> resultVO = QueryFirmFundsInfo();
                return resultVO;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // After an exception the caller gets an empty list, which cannot be told apart
                // from a member with no fund records.
                return new List<FirmFundsCollectionVO>();
            }
        }

        /// <summary>
        /// 会员资金信息查询（异步返回）
        /// </summary>
        public void QueryFirmFundsInfoByAsync(System.Threading.WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("会员资金信息异步查询出错，参数callback值为null");
            }

            // No RequestCondition is set, because the query takes no caller input beyond the
            // callback.
            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(QueryFirmFundsInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// 会员资金信息查询状态方法
        /// </summary>
        private void QueryFirmFundsInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("会员资金信息查询错误，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // This goes through the sync wrapper, so request errors arrive here as an empty
                // list, not as an exception.
                List<FirmFundsCollectionVO> firmFundsInfos = QueryFirmFundsInfoBySync();

                // An empty list produced by a failed query passes this check and is still handed
                // to FirmFundsCollectionAdd.
                if (firmFundsInfos != null)
                {
                    FirmFundsCollectionHandle.FirmFundsCollectionAdd(firmFundsInfos);
                }

                //需要调用者自己在回调方法中处理相应结果
                waitCallState.CallBack.Invoke(firmFundsInfos);
            }
            catch (Exception ex)
            {
                // This catches cast failures and exceptions from storing the list or from the
                // caller's callback; they are only logged.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 会员资金信息查询
        /// </summary>
        private List<FirmFundsCollectionVO> QueryFirmFundsInfo()
        {
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("会员资金信息查询出错，用户信息为空");
            }

            FirmFundsQueryRequestVO firmFundsReqVO = new FirmFundsQueryRequestVO();
            firmFundsReqVO.UserID = userInfo.UserID;
            firmFundsReqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //发送请求获取响应
            FirmFundsQueryResponseVO res 
                = (FirmFundsQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(firmFundsReqVO);

            // The list is preset empty so that both error branches return an empty list rather
            // than null.
            List<FirmFundsCollectionVO> resultList = new List<FirmFundsCollectionVO>();

            if (res == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("会员资金信息查询出错：返回包为空");
            }
            else if (res.Result.RetCode < 0)
            {
                res.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(res.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("会员资金信息查询出错：{0}({1})"
                    , res.Result.RetMessage, res.Result.RetCode.ToString()));
            }
            else
            {
                // On success this returns the server's list object itself, which may be null if
                // the reply carried none.
                resultList = res.ResultList.FirmFundsInfoList;
            }

            return resultList;
        }
        #endregion 方法列表
    }
}

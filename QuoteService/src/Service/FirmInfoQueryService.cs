/*
 * Fetches the member information of the logged-in trader, returning a FirmInfoQueryResultVO either
 * directly or through a callback on a thread-pool thread. QueryFirmInfo sends the user's ID and
 * session over the shared QuoteCommunicate channel. It returns the reply's Result only when
 * RetCode is non-negative. Otherwise it returns a freshly constructed, empty VO. The sync wrapper
 * also turns exceptions into an empty VO after logging them. The async path stores the VO through
 * FirmInfoCollectionHandle and then invokes the callback, so the stored copy is updated first.
 */
using System;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using UtilLog;
using QuoteService.VO;
using QuoteService.Handle;

namespace QuoteService.Service
{
    /// <summary>
    /// 交易员所在会员信息查询
    /// </summary>
    public class FirmInfoQueryService
    {
        #region 方法列表
        /// <summary>
        /// 交易员所在会员信息查询（同步返回）
        /// </summary>
        public FirmInfoQueryResultVO QueryFirmInfoBySync()
        {
            try
            {
                FirmInfoQueryResultVO resultVO = QueryFirmInfo();
                return resultVO;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                // A default VO is returned after an exception, the same shape the error branches
                // of QueryFirmInfo produce.
                return new FirmInfoQueryResultVO();
            }
        }

        /// <summary>
        /// 交易员所在会员信息查询（异步返回）
        /// </summary>
        public void QueryFirmInfoByAsync(System.Threading.WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("交易员所在会员信息异步查询出错，参数callback值为null");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.CallBack = callback;
            System.Threading.WaitCallback waitCallback = new System.Threading.WaitCallback(QueryFirmInfoState);
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, waitCallState);
        }

        /// <summary>
        /// 交易员所在会员信息查询状态方法
        /// </summary>
        private void QueryFirmInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("交易员所在会员信息异步查询出错，参数为空");
            }

            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                // Failures yield a non-null default VO, so the check below passes and a failed
                // query's empty VO is still stored through FirmInfoCollectionAdd.
                FirmInfoQueryResultVO firmInfoResultVO = QueryFirmInfoBySync();

                if (firmInfoResultVO != null)
                {
                    FirmInfoCollectionHandle.FirmInfoCollectionAdd(firmInfoResultVO);
                }

                //需要调用者自己在回调方法中处理相应结果
                waitCallState.CallBack.Invoke(firmInfoResultVO);
            }
            catch (Exception ex)
            {
                // This logs cast failures and exceptions from storing or from the caller's
                // callback; nothing is retried.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 交易员所在会员信息查询
        /// </summary>
        private FirmInfoQueryResultVO QueryFirmInfo()
        {
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                // A missing login throws here, and the sync wrapper converts it into an empty VO.
                throw new Exception("交易员所在会员信息查询出错，用户信息为空");
            }

            FirmInfoQueryRequestVO firmInfoReqVO = new FirmInfoQueryRequestVO();
            firmInfoReqVO.UserID = userInfo.UserID;
            firmInfoReqVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //发送请求获取响应
            FirmInfoQueryResponseVO res
                = (FirmInfoQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(firmInfoReqVO);

            // The VO is preset so that a null reply and a negative code both return an empty
            // object instead of null.
            FirmInfoQueryResultVO resultVO = new FirmInfoQueryResultVO();

            if (res == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("交易员所在会员信息查询出错：返回包为空");
            }
            else if (res.Result.RetCode < 0)
            {
                res.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(res.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("交易员所在会员信息查询出错：{0}({1})"
                    , res.Result.RetMessage, res.Result.RetCode.ToString()));
            }
            else
            {
                // On success the caller receives the reply's Result object itself, the same one
                // whose RetCode was just checked.
                resultVO = res.Result;
            }

            return resultVO;
        }
        #endregion 方法列表
    }
}

/*
 * Fetches the market settings for the current user from the bank link, either blocking or through
 * a thread-pool callback. MarketInfoQuery builds the request from the user ID and session in
 * CommonMemoryData, sends it through BankMemoryData.BankCommunicate and attaches error text to
 * negative return codes. The sync entry converts exceptions into an empty response. The async
 * worker reuses the sync entry on a pool thread and passes its result to the callback.
 */
using System;

using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using System.Threading;

using BankService.VO;

namespace BankService.Service
{
    public class MarketInfoQueryService
    {
        #region 市场设置信息查询
        /// <summary>
        /// 执行市场设置信息查询(同步)
        /// </summary>
        /// <returns>市场设置信息查询响应VO</returns>
        public MarketInfoQueryResponseVO MarketInfoQueryBySync()
        {
            // Takes no input, so unlike the other query services there is no argument check before
            // the try.
            try
            {
                MarketInfoQueryResponseVO marketinfoQrspVO = MarketInfoQuery();

                return marketinfoQrspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Reached for a missing user or a reply of the wrong type; a null reply is
                // returned as null rather than replaced.
                return new MarketInfoQueryResponseVO();
            }
        }

        /// <summary>
        /// 执行市场设置信息查询(异步)
        /// </summary>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void MarketInfoQueryByAsync(WaitCallback callback)
        {
            // Checked on the caller's thread, so a null callback fails immediately instead of on
            // the pool thread.
            if (callback == null)
            {
                throw new ArgumentException("异步市场设置信息查询出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(MarketInfoQueryState);
            // Returns once the work item is queued; the callback later runs on a thread-pool
            // thread.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// 市场设置信息查询(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void MarketInfoQueryState(Object o)
        {
            // Outside the try, so an exception here is not logged by this method; the Async method
            // always passes a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("异步市场设置信息查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;

                // The sync wrapper catches query failures, so the catch below only sees a bad cast
                // of o or an exception thrown by the callback, which is not called again.
                MarketInfoQueryResponseVO marketinfoQrspVO = MarketInfoQueryBySync();

                waitCallStateVO.CallBack(marketinfoQrspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 市场设置信息查询
        /// </summary> 
        /// <returns>市场设置信息查询响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private MarketInfoQueryResponseVO MarketInfoQuery()
        {
            // Throws when no user is logged in; the sync wrapper catches it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("市场设置信息查询出错，用户信息为空");
            }
            MarketInfoQueryRequestVO marketinfoQreqVO = new MarketInfoQueryRequestVO();
            marketinfoQreqVO.UserID = userInfoVO.UserID;//用户ID
            // UserLogoedInfo is not null-checked, so a null there throws NullReferenceException,
            // also caught by the wrapper.
            marketinfoQreqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            // A reply of another type throws InvalidCastException at this cast.
            MarketInfoQueryResponseVO marketinfoQrspVO = (MarketInfoQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(marketinfoQreqVO);
            if (marketinfoQrspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("市场设置信息查询出错，返回包为空");
                // A null reply is logged and returned as null.
                return marketinfoQrspVO;
            }
            if (marketinfoQrspVO.Result.RetCode < 0)
            {
                // Written fully qualified because this file does not import SYSCommon.Library; for
                // RetCode -7 the lookup key is "-7".
                marketinfoQrspVO.Result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(marketinfoQrspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("市场设置信息查询出错:" + marketinfoQrspVO.Result.RetMessage.ToString() + "(" + marketinfoQrspVO.Result.RetCode.ToString() + ")");
            }

            return marketinfoQrspVO;
        }
        #endregion 市场设置信息查询
    }
}

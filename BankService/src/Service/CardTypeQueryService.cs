/*
 * Fetches the identification-document types available to the current user from the bank link,
 * either blocking or through a thread-pool callback. Both paths end in CardTypeQuery, which builds
 * a request from the logged-in user held by CommonMemoryData and sends it through BankMemoryData's
 * BankCommunicate. It then replaces the message of a negative return code with SysErrorCode text.
 * The sync entry turns any exception into an empty response, and the async path reuses that entry
 * on a pool thread before handing the result to the caller's callback.
 */
using System;

using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BankService.VO;

namespace BankService.Service
{
    /// <summary>
    /// Holds no fields; every call reads user and connection state from the CommonMemoryData and
    /// BankMemoryData singletons.
    /// </summary>
    public class CardTypeQueryService
    {
        #region public
        /// <summary>
        /// 查询证件类型信息(同步)
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <returns>证件类型信息响应VO</returns>
        public CardTypeQueryResponseVO CardTypeQueryBySync()
        {
            try
            {
                CardTypeQueryResponseVO cardTypeQueryRspVO = CardTypeQuery();
                return cardTypeQueryRspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Any exception, including a missing user or a reply of the wrong type, becomes a
                // freshly constructed response, so this method does not throw; a null reply from
                // the bank link is still returned as null.
                return new CardTypeQueryResponseVO();
            }
        }

        /// <summary>
        /// 查询证件类型信息(异步)
        /// </summary>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void CardTypeQueryByAsync(WaitCallback callback)
        {
            // Checked on the caller's thread, so a missing callback fails at once instead of later
            // on the pool thread.
            if (callback == null)
            {
                throw new ArgumentException("异步证件类型查询出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            
            WaitCallback waitCallback = new WaitCallback(CardTypeQueryState);
            // Returns as soon as the work item is queued; the callback runs later on a thread-pool
            // thread, not on the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        #endregion

        #region private
        /// <summary>
        /// 证件类型查询(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void CardTypeQueryState(Object o)
        {
            // The Async method always passes a new WaitCallStateVO, so this does not fire on that
            // path; being outside the try, an exception here would not be logged by this method.
            if (o == null)
            {
                throw new ArgumentException("异步证件类型查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;

                // Going through the sync wrapper means query failures never reach the catch below,
                // which only sees a bad cast of o or an exception thrown by the callback itself;
                // in that case the callback is not called again.
                CardTypeQueryResponseVO cardTypeQueryRspVO = CardTypeQueryBySync();

                // If the query throws, the error is logged and the callback gets an empty response.
                waitCallStateVO.CallBack(cardTypeQueryRspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 证件类型查询
        /// </summary>
        /// <returns>证件类型信息响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private CardTypeQueryResponseVO CardTypeQuery()
        {
            // Without a logged-in user the method throws, and the sync wrapper converts that into
            // an empty response.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("证件类型查询出错，用户信息为空");
            }
            CardTypeQueryRequestVO cardTypeQueryReqVO = new CardTypeQueryRequestVO();
            cardTypeQueryReqVO.UserID = userInfoVO.UserID;//用户ID
            cardTypeQueryReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;//sessionID
            // The reply is cast to the concrete response type, so a reply of any other type throws
            // InvalidCastException here.
            CardTypeQueryResponseVO cardTypeQueryRspVO = 
                (CardTypeQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(cardTypeQueryReqVO);
            if (cardTypeQueryRspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("证件类型查询出错，返回包为空");
                // A null reply is returned as null, so callers and the async callback must handle
                // null as well as an empty VO.
                return cardTypeQueryRspVO;
            }
            // Only negative codes count as errors; zero and positive codes keep the server's
            // message. For RetCode -2 the message is replaced by the SysErrorCode text looked up
            // with the key "-2", and both are logged.
            if (cardTypeQueryRspVO.Result.RetCode < 0)
            {
                cardTypeQueryRspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(cardTypeQueryRspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("证件类型查询出错:" + cardTypeQueryRspVO.Result.RetMessage.ToString() + "(" + cardTypeQueryRspVO.Result.RetCode.ToString() + ")");
            }
            return cardTypeQueryRspVO;
        }

        #endregion
    }
}

/*
 * Fetches the EspecialMember list for the logged-in user, either blocking or on a thread pool
 * thread. QueryEspecialMemberInfo sends the user's ID and session ID plus the condition's
 * IsGetDefault flag through the shared QuoteCommunicate. It returns the server's
 * EspecialMemberQueryList, or an empty list when there is no reply or RetCode is negative.
 * QueryEspecialMemberBySync rejects a null condition, then logs any exception and returns an empty
 * list. The async method queues a work item that runs the sync call and passes its list to the
 * callback without storing it anywhere.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SYSCommon.VO.CommonVO;
using QuoteService.VO;
using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using SYSCommon.Library;
using CommunicateInterface.Zenvovel.VO.XmlVO;
namespace QuoteService.Service
{
    /// <summary>
    /// 对方交易员信息查询服务类
    /// </summary>
    public class EspecialMemberQueryService
    {
        #region "对方交易员信息同步查询"
        /// <summary>
        /// 对方交易员信息同步查询
        /// </summary>
        /// <param name="especialMemberQueryConditionVO">参数VO</param>
        public List<EspecialMemberCollectionVO> QueryEspecialMemberBySync(EspecialMemberQueryConditionVO especialMemberQueryConditionVO)
        {
            // Checked outside the try, so this ArgumentException reaches the caller rather than
            // becoming an empty list.
            if (especialMemberQueryConditionVO == null)
            {
                throw new ArgumentException("对方交易员信息同步查询出错，参数especialMemberQueryConditionVO值为null");
            }
            // Exceptions such as a missing user or a null UserLogoedInfo are logged by message
            // only and replaced by an empty list.
            try
            {
                List<EspecialMemberCollectionVO> especialMemberRespVOList = QueryEspecialMemberInfo(especialMemberQueryConditionVO);
                return especialMemberRespVOList;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
            return new List<EspecialMemberCollectionVO>();
        }
        #endregion

        #region "对方交易员信息异步查询"
        /// <summary>
        /// 对方交易员信息异步查询
        /// </summary>
        ///<param name="especialMemberQueryConditionVO">请求报文参数VO</param>
        /// <param name="callback">回调函数</param>
        public void QueryEspecialMemberByAsync(EspecialMemberQueryConditionVO especialMemberQueryConditionVO, WaitCallback callback)
        {
            if (especialMemberQueryConditionVO == null)
            {
                throw new ArgumentException("对方交易员信息异步查询出错，参数especialMemberQueryConditionVO值为null");
            }
            if (callback == null)
            {
                throw new ArgumentException("对方交易员信息异步查询出错，参数callback值为null");
            }
            // Both condition and callback ride in WaitCallStateVO, and the worker casts
            // RequestCondition back to EspecialMemberQueryConditionVO, so the stored object must
            // be of that type.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = especialMemberQueryConditionVO;
            waitCallStateVO.CallBack = callback;
            WaitCallback queueCallBack = new WaitCallback(QueryEspecialMemberInfoState);
            // The method returns before the query runs; the callback fires later on a thread pool
            // thread.
            ThreadPool.QueueUserWorkItem(queueCallBack, waitCallStateVO);
        }
        /// <summary>
        /// 对方交易员信息异步查询线程处理
        /// </summary>
        /// <param name="o">参数状态集合</param>
        private void QueryEspecialMemberInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception("对方交易员信息异步查询出错,参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                EspecialMemberQueryConditionVO especialMemberQueryConditionVO = (EspecialMemberQueryConditionVO)waitCallStateVO.RequestCondition;
                // Failures come back as an empty list, so the callback runs either way; it gets
                // null only if the reply's EspecialMemberQueryList was null.
                List<EspecialMemberCollectionVO> especialMemberRespVOList = QueryEspecialMemberBySync(especialMemberQueryConditionVO);
                // If the cast or the callback throws, the catch below logs the message and the
                // exception goes no further.
                waitCallStateVO.CallBack(especialMemberRespVOList);
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region "对方交易员信息查询处理"
        /// <summary>
        /// 对方交易员信息查询处理
        /// </summary>
        /// <param name="especialMemberReqVO">对方交易员信息请求报文参数</param>
        private List<EspecialMemberCollectionVO> QueryEspecialMemberInfo(EspecialMemberQueryConditionVO especialMemberReqVO)
        {
            SYSCommon.VO.CommonVO.UserInfoVO curUserInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfoVO == null)
            {
                throw new Exception("对方交易员信息查询出错，用户信息为空");
            }
            //实例化请求报文VO
            EspecialMemberQueryRequestVO especialMemberReqVO2 = new EspecialMemberQueryRequestVO();
            //已经与交易服务器建立了连接，直接设置用户名和对应得服务器中的SessionID
            especialMemberReqVO2.UserID = curUserInfoVO.UserID;
            // IsGetDefault is the only value taken from the condition, which arrives under the
            // parameter name especialMemberReqVO; the request actually sent is
            // especialMemberReqVO2.
            especialMemberReqVO2.IsGetDefault = especialMemberReqVO.IsGetDefault;
            especialMemberReqVO2.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;
            //获取对方交易员响应报文VO
            EspecialMemberQueryResponseVO especialMemberRespVO = (EspecialMemberQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(especialMemberReqVO2);
            //判断请求操作结果
            List<EspecialMemberCollectionVO> especicalMemberList = new List<EspecialMemberCollectionVO>();
            // No reply and a negative RetCode both return the empty list made above. A negative
            // code is translated via SysErrorCode, stored on the reply and logged as
            // "message(code)", for example "…<message>(-1)".
            if (especialMemberRespVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("对方交易员信息查询出错：返回包为空");
            }
            else if (especialMemberRespVO.Result.RetCode < 0)
            {
                especialMemberRespVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(especialMemberRespVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error("对方交易员信息查询出错：" + especialMemberRespVO.Result.RetMessage + "(" + especialMemberRespVO.Result.RetCode.ToString() + ")");
            }
            else
            {
                //获取对方交易员响应结果集
                especicalMemberList = especialMemberRespVO.ResultList.EspecialMemberQueryList;
            }
            return especicalMemberList;
        }
        #endregion
    }
}

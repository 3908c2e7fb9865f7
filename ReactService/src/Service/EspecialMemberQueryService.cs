/*
 * Queries the counterpart trader (对方交易员) list for the current user, either blocking or on the
 * thread pool. Both paths go through QueryEspecialMemberInfo, which sends the condition's
 * IsGetDefault flag with the user ID and session over ReactMemoryData's default channel and
 * returns the server's EspecialMemberQueryList. On the sync path a failure becomes a logged empty
 * list. On the async path the result goes straight to the callback with no caching, and a failure
 * is logged without the callback running.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

using ReactService.VO;

namespace ReactService.Service
{
    #region 对方交易员信息周边服务类

    public class EspecialMemberQueryService
    {
        #region 同步查询对方交易员信息

        /// <summary>
        /// 同步查询对方交易员信息
        /// </summary>
        /// <param name="especialMemberQueryConditionVO">对方交易员信息查询条件VO</param>
        public List<EspecialMemberCollectionVO> QueryEspecialMemberBySync(EspecialMemberQueryConditionVO especialMemberQueryConditionVO)
        {
            // A null condition is the only argument check, and it is thrown rather than logged.
            if (especialMemberQueryConditionVO == null)
            {
                throw new ArgumentException("对方交易员信息同步查询出错，参数especialMemberQueryConditionVO值为null");
            }

            try
            {
                List<EspecialMemberCollectionVO> result = this.QueryEspecialMemberInfo(especialMemberQueryConditionVO);
                return result;
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());

                // An exception, an empty reply and a rejected request all return an empty list, so
                // the caller sees no difference between them.
                return new List<EspecialMemberCollectionVO>();
            }
        }
        #endregion

        #region 异步查询对方交易员信息

        /// <summary>
        /// 异步查询对方交易员信息
        /// </summary>
        /// <param name="especialMemberQueryConditionVO">对方交易员信息查询条件VO</param>
        /// <param name="callback">异步查询回调公用方法</param>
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

            // One WaitCallStateVO carries both the condition and the callback, because ThreadPool
            // passes a single state object.
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = especialMemberQueryConditionVO;
            state.CallBack = callback;

            WaitCallback waitCallBack = new WaitCallback(this.QueryEspecialMemberInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBack, state);
        }

        /// <summary>
        /// 异步查询对方交易员信息
        /// </summary>
        /// <param name="o">状态VO</param>
        private void QueryEspecialMemberInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("对方交易员信息异步查询出错,参数为空");
            }

            // Any exception here, including one thrown by the callback itself, is logged and
            // swallowed. No callback is made when the query fails.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                EspecialMemberQueryConditionVO especialMemberQueryConditionVO = (EspecialMemberQueryConditionVO)state.RequestCondition;

                List<EspecialMemberCollectionVO> result = this.QueryEspecialMemberInfo(especialMemberQueryConditionVO);
              
                state.CallBack(result);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());
            }
        }
        #endregion       

        #region 执行查询对方交易员信息方法

        /// <summary>
        /// 执行查询对方交易员信息方法
        /// </summary>
        /// <param name="especialMemberReqVO">对方交易员信息查询条件VO</param>
        private List<EspecialMemberCollectionVO> QueryEspecialMemberInfo(EspecialMemberQueryConditionVO especialMemberReqVO)
        {
            // Without a current user there is no ID or session to send, so this throws for the
            // wrappers to log.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("对方交易员信息查询出错，用户信息为空");
            }

            EspecialMemberQueryRequestVO request = new EspecialMemberQueryRequestVO();
            request.UserID = userInfo.UserID;
            // IsGetDefault defaults to 1 in the condition VO, so 1 is sent unless the caller
            // changed it.
            request.IsGetDefault = especialMemberReqVO.IsGetDefault;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            EspecialMemberQueryResponseVO response = (EspecialMemberQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(request);
            List<EspecialMemberCollectionVO> result = new List<EspecialMemberCollectionVO>();
            if (response == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("对方交易员信息查询出错：返回包为空");

                return result;
            }

            // The return code is read from response.Result here, unlike the quote query. Negative
            // values get their message from SysErrorCode, are logged, and yield an empty list.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("对方交易员信息查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));

                return result;
            }

            result = response.ResultList.EspecialMemberQueryList;

            return result;
        }
        #endregion
    }
    #endregion
}

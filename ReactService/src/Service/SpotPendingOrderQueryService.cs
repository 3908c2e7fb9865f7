/*
 * Fetches the current user's spot pending orders (现货即期挂单), either blocking or on the thread pool.
 * No query condition is needed, because the request carries only the user ID and session. Both
 * paths run QuerySpotPendingOrderInfo, which also requires user data to exist in ReactMemoryData
 * before it sends. Only the async path stores a non-null result through
 * SpotPendingOrderCollectionHandle before calling back. The sync path returns the list without
 * caching it.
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
    #region 现货即期挂单信息周边服务类

    public class SpotPendingOrderQueryService
    {
        #region 同步查询现货即期挂单信息

        /// <summary>
        /// 同步查询现货即期挂单信息
        /// </summary>
        public List<SpotPendingOrderCollectionVO> QuerySpotPendingOrderBySync()
        {
            try
            {
                List<SpotPendingOrderCollectionVO> result = this.QuerySpotPendingOrderInfo();
                return result;
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());

                // Any exception, including missing user info or missing user data, becomes a
                // logged empty list.
                return new List<SpotPendingOrderCollectionVO>();
            }
        }
        #endregion

        #region 异步查询现货即期挂单信息

        /// <summary>
        /// 异步查询现货即期挂单信息
        /// </summary>
        /// <param name="callback">异步查询回调公用方法</param>
        public void QuerySpotPendingOrderByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("现货即期挂单异步查询出错，参数callback值为null");
            }

            // RequestCondition is left unset because the query takes no condition, so only the
            // callback travels in the state.
            WaitCallStateVO state = new WaitCallStateVO();            
            state.CallBack = callback;

            WaitCallback waitCallBack = new WaitCallback(this.QuerySpotPendingOrderInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBack, state);
        }

        /// <summary>
        /// 异步查询现货即期挂单信息
        /// </summary>
        /// <param name="o">状态VO</param>
        private void QuerySpotPendingOrderInfoState(object o)
        {
            if (o == null)
            {
                throw new Exception("现货即期挂单异步查询出错，参数为空");
            }

            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;

                List<SpotPendingOrderCollectionVO> result = this.QuerySpotPendingOrderInfo();
                // A null list skips the cache write but is still passed to the callback.
                if (result != null)
                {
                    Handle.SpotPendingOrderCollectionHandle.EspecialMemberCollectionAdd(result);
                }

                state.CallBack(result);
            }
            catch (Exception e)
            {
                // Failures, including one thrown by the callback, are only logged. No callback is
                // made when the query itself fails.
                ReactMemoryData.GetInstance().ReactLogger.Error(e.Message.ToString());
            }
        }
        #endregion       

        #region 执行查询现货即期挂单信息方法

        /// <summary>
        /// 执行查询现货即期挂单信息方法
        /// </summary>
        private List<SpotPendingOrderCollectionVO> QuerySpotPendingOrderInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("现货即期挂单查询出错，用户信息为空");
            }

            // The user data is only checked for presence and is not used in the request. A missing
            // entry aborts the query with an exception.
            UserDataVO userDataInfo = ReactMemoryData.GetInstance().GetUserDataInfo();
            if (userDataInfo == null)
            {
                throw new Exception("现货即期挂单查询出错，内存中没有用户数据");
            }


            SpotPendingOrderQueryRequestVO request = new SpotPendingOrderQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID;

            SpotPendingOrderQueryResponseVO response = (SpotPendingOrderQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(request);
            List<SpotPendingOrderCollectionVO> result = new List<SpotPendingOrderCollectionVO>();
            if (response == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("现货即期挂单查询出错，返回包为空");

                return result;
            }

            // Negative codes are failures. The message from SysErrorCode is logged and an empty
            // list is returned, which looks the same as having no pending orders.
            if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(response.Result.RetCode.ToString());
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("现货即期挂单查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));

                return result;
            }

            result = response.ResultList.SpotPendingOrderInfoList;

            return result;
        }
        #endregion
    }
    #endregion
}

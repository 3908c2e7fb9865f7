/*
 * Fetches the member fund records for the logged-in user over the ReactCommunicate channel and
 * returns them as a list of FirmFundsCollectionVO. The synchronous method returns the list
 * directly. The asynchronous path runs the same query on a pool thread, hands a non-null result to
 * FirmFundsCollectionHandle.FirmFundsCollectionAdd, and then passes the result to the callback.
 * Only the asynchronous path makes that handoff.
 */
using System;
using SYSCommon.VO.CommonVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.Library;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using System.Collections.Generic;

namespace ReactService.Service
{
    /// <summary>
    /// 会员资金信息查询类
    /// </summary>
    public class FirmFundsQueryService
    {
        /// <summary>
        /// 查询会员资金信息
        /// </summary>
        public List<FirmFundsCollectionVO> QueryFirmFundsInfoBySync()
        {
            // An exception, for example when no user is logged in, is logged and turned into an
            // empty list. This method returns null only if the server reply's ResultList itself
            // holds a null list.
            try
            {
                List<FirmFundsCollectionVO> commodityInfo = this.QueryFirmFundsInfo();
                return commodityInfo;
            }
            catch (System.Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message);
                return new List<FirmFundsCollectionVO>();
            }
        }

        /// <summary>
        /// 会员资金信息异步查询
        /// </summary>
        /// <param name="callback">异步调用回调方法</param>
        public void QueryFirmFundsInfoByAsync(WaitCallback callback)
        {
            if (null == callback)
            {
                throw new ArgumentException("会员资金信息异步查询出错，参数callback值为null");
            }
            #region 初始化线程池需要的状态VO并进入线程池
            // No RequestCondition is set, because the query needs only the current user's ID and
            // session, which are read on the pool thread when the query runs.
            WaitCallStateVO waitCallSateVO = new WaitCallStateVO();
            waitCallSateVO.CallBack = callback;

            //线程池回调函数
            WaitCallback queryFirmFundsCallBack = new WaitCallback(this.QueryFirmFundsInfoState);
            ThreadPool.QueueUserWorkItem(queryFirmFundsCallBack, waitCallSateVO);
            #endregion
        }

        /// <summary>
        /// 为线程池提供的回调方法
        /// </summary>
        /// <param name="o">线程池等待回调状态信息VO类</param>
        ///		<remarks>线程池回调方法参数应该定义为一个对象类型的参数</remarks>
        private void QueryFirmFundsInfoState(object o)
        {
            // This throw is outside the try, so a null state is not logged; the async entry always
            // passes a state object.
            if (null == o)
            {
                throw new System.Exception("会员资金信息查询错误，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;

                List<FirmFundsCollectionVO> firmFundsInfoList = this.QueryFirmFundsInfo();
                // The null check guards only the handoff. An empty list from an error reply is
                // still handed on, and the callback receives whatever came back, null included.
                if (null != firmFundsInfoList)
                {
                    ReactService.Handle.FirmFundsCollectionHandle.FirmFundsCollectionAdd(firmFundsInfoList);
                }
                waitCallStateVO.CallBack(firmFundsInfoList);
            }
            catch (System.Exception ex)
            {
                // If the query, the handoff or the callback throws, the error is only logged and
                // the callback is not invoked again, so a caller waiting on it may get no signal.
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message);
            }   
            
        }

        /// <summary>
        /// 会员资金信息查询
        /// </summary>
        /// <returns>会员资金信息查询响应包类</returns>
        private List<FirmFundsCollectionVO> QueryFirmFundsInfo()
        {
            #region 判定用户信息是否为空
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfoVO)
            {
                throw new System.Exception("会员资金信息查询出错，用户信息为空");
            }
            #endregion

            #region 初始化请求包并设置请求参数
            FirmFundsQueryRequestVO accountReq = new FirmFundsQueryRequestVO();

            accountReq.UserID = userInfoVO.UserID;
            accountReq.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            #endregion

            //设置通讯请求
            FirmFundsQueryResponseVO firmFundsRes = (FirmFundsQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(accountReq);

            // The list starts empty, so a null reply or a negative RetCode yields an empty list
            // rather than null; only a successful reply replaces it with the server's list.
            List<FirmFundsCollectionVO> firmFundsInfoList = new List<FirmFundsCollectionVO>();
            if (null == firmFundsRes)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("会员资金信息查询出错：返回包为空");
            }
            else
            {
                if (firmFundsRes.Result.RetCode < 0)
                {
                    // RetMessage is overwritten with SysErrorCode's text for the code, but on this
                    // branch the reply is used only for logging and the caller still gets the
                    // empty list.
                    firmFundsRes.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(firmFundsRes.Result.RetCode.ToString());
                    ReactMemoryData.GetInstance().ReactLogger.Error("会员资金信息查询出错：" + firmFundsRes.Result.RetMessage + "(" + firmFundsRes.Result.RetCode.ToString() + ")");
                }
                else
                {
                    firmFundsInfoList = firmFundsRes.ResultList.FirmFundsInfoList;
                }
            }

            return firmFundsInfoList;
        }
    }
}

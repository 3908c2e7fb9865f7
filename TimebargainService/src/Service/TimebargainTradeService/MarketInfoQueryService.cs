/*
 * Fetches market information for the current user from the trade server, either synchronously or
 * through a thread-pool callback. Both paths run MarketInfoQuery. It requires a logged-in user and
 * an entry for that user in the TimebargainMemoryData user-data table, then sends the request over
 * the "TimebargainTrader" communicator. On success it copies the reply's PLCountType into
 * CommonMemoryData before returning the whole response. Failures are logged and become null.
 */
using System;
using System.Threading;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace TimebargainService.Service.TimebargainTradeService
{
    /// <summary>
    /// 查询市场信息服务
    /// </summary>
    public class MarketInfoQueryService
    {
        /// <summary>
        /// 同步查询市场信息服务
        /// </summary>
        /// <returns></returns>
        public MarketInfoQueryResponseVO MarketInfoQueryBySync()
        {
            try
            {
                // Any exception from the query is logged with a prefix and turned into null,
                // matching the null returned for validation and reply failures.
                return this.MarketInfoQuery();
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("同步查询市场信息失败：{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步查询市场信息服务
        /// </summary>
        /// <param name="waitCallback"></param>
        public void MarketInfoQueryByAsync(WaitCallback waitCallback)
        {
            #region 判断参数集合
            if (null == waitCallback)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("异步查询市场信息出错,参数为空");
                return;
            }
            #endregion

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = waitCallback;
            WaitCallback waitCallbackAdv = new WaitCallback(this.MarketInfoQueryCallback);
            // The worker receives only the state object and takes the caller's callback from it.
            ThreadPool.QueueUserWorkItem(waitCallbackAdv, waitCallStateVO);
        }

        /// <summary>
        /// 查询市场信息回调函数
        /// </summary>
        /// <param name="o"></param>
        private void MarketInfoQueryCallback(object o)
        {
            try
            {
                WaitCallStateVO waitCallstate = o as WaitCallStateVO;
                // The worker calls MarketInfoQuery directly instead of the sync wrapper, so if the
                // query throws, the catch below only logs and the callback is never called.
                MarketInfoQueryResponseVO responseVO = this.MarketInfoQuery();
                waitCallstate.CallBack(responseVO);
            }
            catch (Exception ex)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 执行查询市场信息功能
        /// </summary>
        /// <returns></returns>
        private MarketInfoQueryResponseVO MarketInfoQuery()
        {
            //成交内存对象
            TimebargainService.VO.UserDataVO userDataVO = null;
            MarketInfoQueryResponseVO resObj;

            #region 检验输入参数
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == userInfo)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询市场信息出错,用户信息为空");
                return null;
            }

            //得到内存对象
            userDataVO = TimebargainMemoryData.GetInstance().GetUserDataInfo();
            // The query also requires that the current user already have an entry in the shared
            // user-data table; without one it stops here.
            if (null == userDataVO)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询市场信息出错，内存中没有用户数据");
                return null;
            }

            #endregion

            #region 拼装Request对象

            MarketInfoQueryRequestVO reqObj = new MarketInfoQueryRequestVO();
            reqObj.UserID = userInfo.UserID;
            reqObj.SessionID = userInfo.UserLogoedInfo.SessionID;

            #endregion

            //发送Request,获取Response
            resObj = (MarketInfoQueryResponseVO)TimebargainMemoryData.GetInstance().TimebargainCommunicates["TimebargainTrader"].GetRepsonseVOByRequestVO(reqObj);
            #region 检查响应
            if (null == resObj)
            {
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error("查询市场信息失败,返回的信息为空");
                return null;
            }

            if (resObj.Result.RetCode < 0)
            {
                // The server's message is replaced with the local text for the code before it is
                // logged.
                TimebargainMemoryData.GetInstance().SetRetMessage(resObj.Result);
                TimebargainMemoryData.GetInstance().TimebargainLogger.Error(string.Format("查询市场信息出错：{0}", resObj.Result.RetMessage.ToString()));
                return null;
            }

            #endregion
            // Only a successful reply reaches this point, so the shared PLCountType always holds
            // the value from the latest successful query, and failed queries leave it unchanged.
            CommonMemoryData.GetInstance().PLCountType = resObj.Result.PLCountType;

            return resObj;
        }

        
    }
}

/*
 * Queries the server system time through the "IssueTrader" communicator, synchronously or on a
 * thread-pool thread. Both paths use QuerySysTimeInfo. Each successful or error response leaves a
 * number in lastSystimeNumber, and the next request sends an encrypted form of that number as
 * EncryptCode. Calls on one instance therefore depend on the order of earlier calls. The query
 * needs both the current user record and the user data in IssueMemoryData to be present.
 */
using System;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO;


namespace IssueService.Service
{
	/// <summary>
	/// 系统时间查询
	/// </summary>
    public class SysTimeQueryService
    {
        #region 定义服务器系统时间状态校验码，避免同一时间重复得到返回包
        /// <summary>
        /// Holds the number parsed from the last response's Result.Number; 0 means there is none,
        /// and then no EncryptCode is sent. Every query on this instance reads and writes it
        /// without locking, including queries running on pool threads.
        /// </summary>
        private int lastSystimeNumber;
        #endregion

        #region 同步方式系统时间查询
        /// <summary>
        /// 同步方式系统时间查询
        /// </summary>
        /// <returns>系统时间查询返回值信息</returns>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            // Exceptions, including a failed parse of Result.Number, are logged and become null.
            try
            {
                //系统时间查询
                SysTimeQueryResponseVO sysTimeQueryResponseVO = this.QuerySysTimeInfo();

                return sysTimeQueryResponseVO;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询系统时间出错:{0}", e.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步方式系统时间查询
        /// <summary>
        /// 异步方式系统时间查询
        /// </summary>
        /// <param name="callback">异步回调函数</param>
        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            // Unlike the other async methods, a null callback is only logged; the work item is
            // still queued below.
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询系统时间出错，参数callback值为空");
            }

            // Only the callback travels in the state, because the time query needs no condition.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            WaitCallback waitCallBackCallBack = new WaitCallback(this.QuerySysTimeInfoState);
            ThreadPool.QueueUserWorkItem(waitCallBackCallBack, state);
        }

        /// <summary>
        /// 系统时间查询
        /// </summary>
        /// <param name="o">异步调用状态信息</param>
        private void QuerySysTimeInfoState(object o)
        {
            // The catch keeps pool-thread exceptions from escaping; when one is caught, the
            // callback is not invoked.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;

                //系统时间查询
                SysTimeQueryResponseVO sysTimeQueryResponseVO = this.QuerySysTimeInfo();

                // The callback receives the response, which may be null or carry an error code.
                state.CallBack(sysTimeQueryResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 系统时间查询
        /// <summary>
        /// 系统时间查询
        /// </summary>
        /// <returns>系统时间查询结果</returns>
        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("系统时间查询出错，用户信息为空");
                return null;
            }

            // The query also requires user data in IssueMemoryData; if it is missing, null is
            // returned before any request is built.
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("系统时间查询出错,内存中没有用户数据");
                return null;
            }

            //申请请求信息
            SysTimeQueryRequestVO request = new SysTimeQueryRequestVO();
            request.UserID = curUserInfo.UserID;
            // SessionID is assigned without conversion here, unlike the other requests that call
            // ToString.
            request.SessionID = curUserInfo.UserLogoedInfo.SessionID;
            // On the first call, or after a response without Number, lastSystimeNumber is 0 and
            // EncryptCode is left unset. For example, a previous Number "57" makes this request
            // carry the encrypted form of 57.
            if(lastSystimeNumber != 0)
                request.EncryptCode = CommonMemoryData.GetInstance().Encrypt.Encrpt(lastSystimeNumber).ToString();
            //返回系统时间查询结果信息
            SysTimeQueryResponseVO response = (SysTimeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(request);

            // A response without a Result is also treated as empty and returned as is, and
            // lastSystimeNumber is left unchanged.
            if ((response == null) || (response.Result == null))
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("系统时间查询出错，返回包为空");
                return response;
            }
            else
            {
                // A negative code is stored under "IssueTrader" and logged, but the number below
                // is still updated.
                if (response.Result.RetCode < 0)
                {
                    IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询系统时间出错:{0}", response.Result.RetMessage.ToString()));
                }

                // Int32.Parse throws on a non-numeric Number; the exception reaches the caller's
                // catch and the stored number keeps its old value.
                if (response.Result.Number != null)
                    lastSystimeNumber = Int32.Parse(response.Result.Number);
                else
                    lastSystimeNumber = 0;
                

                return response;
            }
        }
        #endregion
    }
}

/*
 * Queries the fund-pool information of the logged-in user, with no condition from the caller,
 * either synchronously or on a thread-pool worker that hands the result to a callback. The worker
 * calls the synchronous method, which wraps the private query and turns any exception into a
 * logged error plus an empty response. The private query sends only the current user's ID and
 * session through the shared bank communicator and rewrites the message of negative return codes.
 */
using System;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankService.VO;

namespace BankService.Service
{
    public class FundspoolInfoQueryService
    {
        #region 同步方法（同步查询资金池信息）

        /// <summary>
        /// 同步查询资金池信息
        /// </summary>
        /// <returns>返回包</returns>
        public BankProtocol.Zenvovel.VO.BankResponseVO.FundspoolInfoQueryResponseVO FundspoolInfoQueryBySync()
        {
            try
            {
                BankProtocol.Zenvovel.VO.BankResponseVO.FundspoolInfoQueryResponseVO fundspoolInfoQueryResponseVO = FundspoolInfoQuery();

                return fundspoolInfoQueryResponseVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());

                // This is reached when there is no logged-in user or the request fails; the caller
                // gets an empty response instead of an exception.
                return new BankProtocol.Zenvovel.VO.BankResponseVO.FundspoolInfoQueryResponseVO();
            }
        }

        #endregion

        #region 异步方法（异步查询资金池信息）

        /// <summary>
        /// 异步查询资金池信息
        /// </summary>
        /// <param name="callback">结果回调</param>
        public void FundspoolInfoQueryByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException("异步资金池信息查询出错，参数callback值为空");
            }
            else
            {
                // No request condition is set because the query needs none; the state object only
                // carries the callback to the worker.
                WaitCallStateVO callStateVO = new WaitCallStateVO();

                callStateVO.CallBack = callback;

                WaitCallback wc = new WaitCallback(this.FundspoolInfoQueryState);

                ThreadPool.QueueUserWorkItem(wc, callStateVO);
            }
        }

        /// <summary>
        /// 异步方法查询资金池信息执行
        /// </summary>
        /// <param name="o">资金池信息查询状态VO</param>
        private void FundspoolInfoQueryState(Object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步资金池信息查询出错，参数为空");
            }
            else
            {
                try
                {
                    WaitCallStateVO callStateVO = (WaitCallStateVO)o;

                    // Calling the synchronous wrapper rather than FundspoolInfoQuery means the
                    // callback receives null when the communicator returns nothing. The catch
                    // below then only sees a failed cast or an exception thrown by the callback.
                    BankProtocol.Zenvovel.VO.BankResponseVO.FundspoolInfoQueryResponseVO fundspoolInfoQueryResponseVO = FundspoolInfoQueryBySync();

                    callStateVO.CallBack(fundspoolInfoQueryResponseVO);
                }
                catch (Exception ex)
                {
                    // If the query throws, the callback has already got an empty response.
                    BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                }
            }
        }

        #endregion

        #region 资金池信息查询方法

        /// <summary>
        /// 资金池信息查询方法
        /// </summary>
        /// <returns>资金池信息查询返回包</returns>
        private BankProtocol.Zenvovel.VO.BankResponseVO.FundspoolInfoQueryResponseVO FundspoolInfoQuery()
        {
            // If no user is logged in, the exception thrown below is caught by
            // FundspoolInfoQueryBySync.
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                throw new Exception("资金池信息查询出错，用户信息为空");
            }

            BankProtocol.Zenvovel.VO.BankRequestVO.FundspoolInfoQueryRequestVO requestVO = new BankProtocol.Zenvovel.VO.BankRequestVO.FundspoolInfoQueryRequestVO();

            requestVO.UserID = userInfo.UserID;

            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;
          
            BankProtocol.Zenvovel.VO.BankResponseVO.FundspoolInfoQueryResponseVO responseVO = (BankProtocol.Zenvovel.VO.BankResponseVO.FundspoolInfoQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(requestVO);

            if (responseVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("资金池信息查询出错，返回包为空");
            }
            else
            {
                // Only negative codes are errors. For -4, the message becomes the lookup for "-4"
                // and is logged with the code; zero or positive codes pass unchanged.
                if (responseVO.Result.RetCode < 0)
                {
                    responseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(responseVO.Result.RetCode.ToString());

                    BankMemoryData.GetInstance().BankLogger.Error(String.Format("资金池信息查询出错:{0}({1})", responseVO.Result.RetMessage.ToString(), responseVO.Result.RetCode.ToString()));
                }
            }

            // A missing response is logged yet returned as null rather than replaced.
            return responseVO;
        }

        #endregion
    }
}

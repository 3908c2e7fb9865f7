using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using System;
using System.Threading;

namespace BankService.Service
{
    /// <summary>
    /// Queries the current user's total funds from the server, sending only the user ID and session
    /// ID through the shared bank communication object. TotalFundsQueryBySync wraps the private
    /// query and turns exceptions into a logged error and an empty response. TotalFundsQueryByAsync
    /// checks the callback, then queues TotalFundsQueryState, which runs the synchronous query on
    /// the thread pool and hands the result to the callback.
    /// </summary>
    public class TotalFundsQueryService
    {
        #region 交易商总资金查询(同步)
        /// <summary>
        /// 交易商总资金查询(同步)
        /// </summary>
        /// <returns>交易商总资金响应包</returns>
        public TotalFundsQueryResponseVO TotalFundsQueryBySync()
        {
            // Failures below, such as no current user, end as a logged error and an empty
            // response; a null reply is returned as null.
            try
            {
                TotalFundsQueryResponseVO totalFundsQueryResVO = this.TotalFundsQuery();
                return totalFundsQueryResVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new TotalFundsQueryResponseVO();
            }
        }
        #endregion
        
        #region 交易商总资金查询(异步)
        /// <summary>
        /// 交易商总资金查询(异步)
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void TotalFundsQueryByAsync(WaitCallback callback)
        {
            // Only the callback needs checking, since the query takes no other input.
            if (callback == null)
            {
                throw new ArgumentException("异步查询交易商总资金操作出错，参数callback值为空");   
            }
            // No RequestCondition is set; the state object only carries the callback to the pool
            // thread.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(TotalFundsQueryState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 交易商总资金查询(异步)
        /// </summary>
        /// <param name="o">WaitCallStateVO类型的异步状态对象</param>
        private void TotalFundsQueryState(object o)
        {
            // TotalFundsQueryByAsync always queues a new state object, so this throw, outside the
            // try, is not reached through it.
            if (o == null)
            {
                throw new ArgumentException("异步查询交易商总资金操作出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // Through the sync wrapper, a negative code already has its local message set when
                // the callback receives the response.
                TotalFundsQueryResponseVO specialBankURLQueryResVO = TotalFundsQueryBySync();
                waitCallStateVO.CallBack(specialBankURLQueryResVO);
            }
            catch (Exception ex)
            {
                // If the query throws, the callback has already got an empty response.
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 交易商总资金查询
        /// <summary>
        /// 交易商总资金查询
        /// </summary>
        /// <returns>交易商总资金响应包</returns>
        private TotalFundsQueryResponseVO TotalFundsQuery()
        {
            // The current user is read from the shared CommonMemoryData singleton when the query
            // runs.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("查询交易商总资金操作出错，用户信息为空");
            }

            TotalFundsQueryRequestVO totalFundsQueryReqPacketVO = new TotalFundsQueryRequestVO();
            totalFundsQueryReqPacketVO.UserID = userInfo.UserID;
            totalFundsQueryReqPacketVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //进行网络通讯，获取交易商总资金返回信息结果集
            TotalFundsQueryResponseVO totalFundsQueryResVO = (TotalFundsQueryResponseVO)(BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(totalFundsQueryReqPacketVO));
            // A null reply is logged and returned unchanged as null.
            if (totalFundsQueryResVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询交易商总资金操作出错，返回包为空");
            }
            else 
            {
                // Only negative return codes are treated as errors.
                if (totalFundsQueryResVO.Result.RetCode < 0)
                {
                    // The code's string form is the lookup key, so -6 is looked up as "-6".
                    totalFundsQueryResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(totalFundsQueryResVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询交易商总资金操作出错:{0}({1})",
                                                  totalFundsQueryResVO.Result.RetMessage.ToString(),
                                                  totalFundsQueryResVO.Result.RetCode.ToString()));
                }
            }
            return totalFundsQueryResVO;
        }
        #endregion
    }
}

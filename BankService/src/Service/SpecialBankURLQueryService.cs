/*
 * Queries the server for the current user with only the user ID and session ID; no condition
 * object is needed. SpecialBankURLQueryBySync wraps the private query and turns exceptions into a
 * logged error and an empty response. SpecialBankURLQueryByAsync checks only the callback, then
 * queues SpecialBankURLQueryState, which runs the synchronous query on the thread pool and passes
 * the result to the callback.
 */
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
    public class SpecialBankURLQueryService
    {
        #region 特殊银行业务处理页面查询(同步)
        /// <summary>
        /// 特殊银行业务处理页面查询(同步)
        /// </summary>
        /// <returns>特殊银行业务处理页面响应包</returns>
        public SpecialBankURLQueryResponseVO SpecialBankURLQueryBySync()
        {
            // With no arguments, failures come only from below, such as a missing current user;
            // they end as an empty response, while a null reply is returned as null.
            try
            {
                SpecialBankURLQueryResponseVO specialBankURLQueryResVO = this.SpecialBankURLQuery();
                return specialBankURLQueryResVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new SpecialBankURLQueryResponseVO();
            }
        }
        #endregion
        
        #region 特殊银行业务处理页面查询(异步)
        /// <summary>
        /// 特殊银行业务处理页面查询(异步)
        /// </summary>
        /// <param name="callback">回调方法</param>
        public void SpecialBankURLQueryByAsync(WaitCallback callback)
        {
            // The callback is the only argument, so it is the only check made before queuing.
            if (callback == null)
            {
                throw new ArgumentException("异步查询特殊银行业务处理页面出错，参数callback值为空");   
            }
            // RequestCondition is left unset because the query takes no input; only the callback
            // travels to the pool thread.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(SpecialBankURLQueryState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 特殊银行业务处理页面查询(异步)
        /// </summary>
        /// <param name="o">WaitCallStateVO类型的异步状态对象</param>
        private void SpecialBankURLQueryState(object o)
        {
            // The async entry point always passes a new state object, so this throw, outside the
            // try, is not reached through it.
            if (o == null)
            {
                throw new ArgumentException("异步查询特殊银行业务处理页面出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                // The state object is used only for its callback; the query reads everything it
                // needs from the current user.
                SpecialBankURLQueryResponseVO specialBankURLQueryResVO = SpecialBankURLQueryBySync();
                waitCallStateVO.CallBack(specialBankURLQueryResVO);
            }
            catch (Exception ex)
            {
                // If the query throws, the callback has already got an empty response.
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 特殊银行业务处理页面
        /// <summary>
        /// 特殊银行业务处理页面
        /// </summary>
        /// <returns>特殊银行业务处理页面响应包</returns>
        private SpecialBankURLQueryResponseVO SpecialBankURLQuery()
        {
            // The user is taken from the shared CommonMemoryData singleton at the time the query
            // runs.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("查询特殊银行业务处理页面出错，用户信息为空");
            }

            SpecialBankURLQueryRequestVO specialBankURLQueryReqPacketVO = new SpecialBankURLQueryRequestVO();
            specialBankURLQueryReqPacketVO.UserID = userInfo.UserID;
            specialBankURLQueryReqPacketVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //进行网络通讯，获取特殊银行业务处理页面返回信息结果集
            SpecialBankURLQueryResponseVO specialBankURLQueryResVO = (SpecialBankURLQueryResponseVO)(BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(specialBankURLQueryReqPacketVO));
            // A null reply is logged and still returned as null, so the callback can receive null.
            if (specialBankURLQueryResVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询特殊银行业务处理页面出错，返回包为空");
            }
            else 
            {
                // Only negative codes count as errors; other codes keep the server's message.
                if (specialBankURLQueryResVO.Result.RetCode < 0)
                {
                    // The lookup key is the code as a string, for example "-1" for a RetCode of
                    // -1.
                    specialBankURLQueryResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(specialBankURLQueryResVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("查询特殊银行业务处理页面出错:{0}({1})",
                                                  specialBankURLQueryResVO.Result.RetMessage.ToString(),
                                                  specialBankURLQueryResVO.Result.RetCode.ToString()));
                }
            }
            return specialBankURLQueryResVO;
        }
        #endregion
    }
}

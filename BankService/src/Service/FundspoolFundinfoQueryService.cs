/*
 * Queries fund information for a fund pool on behalf of the current user. It sends the user ID,
 * session ID, an optional pool ID, the fund password and an extra-count flag through the shared
 * bank communication object. FundspoolFundinfoQueryBySync wraps the private query and turns
 * exceptions into a logged error and an empty response. FundspoolFundinfoQueryByAsync validates
 * its arguments on the caller's thread, then queues FundspoolFundinfoQueryState, which runs the
 * synchronous path on the thread pool and hands the result to the callback.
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
    public class FundspoolFundinfoQueryService
    {
        #region 资金池资金信息查询(同步)
        /// <summary>
        /// 资金池资金信息查询(同步)
        /// </summary>
        /// <returns>资金池资金信息响应包</returns>
        public FundspoolFundinfoQueryResponseVO FundspoolFundinfoQueryBySync(FundspoolFundinfoQueryConditionVO fundspoolFundinfoQueryConditionVO)
        {
            // Outside the try, so a null condition throws to the caller rather than being logged.
            if (fundspoolFundinfoQueryConditionVO == null)
            {
                throw new ArgumentException("同步资金池资金信息查询出错，参数fundspoolFundinfoQueryConditionVO值为空");
            }
            // Results are the server's response, or null when nothing came back, or an empty
            // response when the query threw, for example on a bad FundspoolID.
            try
            {
                FundspoolFundinfoQueryResponseVO fundspoolFundinfoQueryResVO = this.FundspoolFundinfoQuery(fundspoolFundinfoQueryConditionVO);
                return fundspoolFundinfoQueryResVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new FundspoolFundinfoQueryResponseVO();
            }
        }
        #endregion
        
        #region 资金池资金信息查询(异步)
        /// <summary>
        /// 资金池资金信息查询(异步)
        /// </summary>
        /// <param name="fundspoolFundinfoQueryConditionVO">请求条件信息</param>
        /// <param name="callback">回调方法</param>
        public void FundspoolFundinfoQueryByAsync(FundspoolFundinfoQueryConditionVO fundspoolFundinfoQueryConditionVO, WaitCallback callback)
        {
            // Validation happens here, before queuing, so invalid arguments throw on the calling
            // thread.
            if (fundspoolFundinfoQueryConditionVO == null)
            {
                throw new ArgumentException("异步资金池资金信息查询出错，参数fundspoolFundinfoQueryConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步资金池资金信息查询出错，参数callback值为空");   
            }
            // The state object bundles the callback with the condition because the thread pool
            // passes only one state value.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = fundspoolFundinfoQueryConditionVO;
            WaitCallback waitCallback = new WaitCallback(FundspoolFundinfoQueryState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 资金池资金信息查询(异步)
        /// </summary>
        /// <param name="o">WaitCallStateVO类型的异步状态对象</param>
        private void FundspoolFundinfoQueryState(object o)
        {
            // The async entry point always supplies a new state object, so this throw, outside the
            // try, is not reached from it.
            if (o == null)
            {
                throw new ArgumentException("异步资金池资金信息查询出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                FundspoolFundinfoQueryConditionVO fundspoolFundinfoQueryConditionVO = (FundspoolFundinfoQueryConditionVO)waitCallStateVO.RequestCondition;
                // The sync wrapper already sets a local message for negative codes; a null reply
                // is handed to the callback as null.
                FundspoolFundinfoQueryResponseVO fundspoolFundinfoQueryResVO = FundspoolFundinfoQueryBySync(fundspoolFundinfoQueryConditionVO);
                waitCallStateVO.CallBack(fundspoolFundinfoQueryResVO);
            }
            catch (Exception ex)
            {
                // If the query throws, the callback has already got an empty response.
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }
        #endregion
        
        #region 资金池资金信息查询
        /// <summary>
        /// 资金池资金信息查询
        /// </summary>
        /// <returns>资金池资金信息响应包</returns>
        private FundspoolFundinfoQueryResponseVO FundspoolFundinfoQuery(FundspoolFundinfoQueryConditionVO fundspoolFundinfoQueryReqVO)
        {
            // The current user is read from the shared CommonMemoryData singleton when the query
            // runs.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("资金池资金信息查询出错，用户信息为空");
            }

            FundspoolFundinfoQueryRequestVO fundspoolFundinfoQueryReqPacketVO = new FundspoolFundinfoQueryRequestVO();
            fundspoolFundinfoQueryReqPacketVO.UserID = userInfo.UserID;
            fundspoolFundinfoQueryReqPacketVO.SessionID = userInfo.UserLogoedInfo.SessionID;
            // FundspoolID is parsed only when it is non-empty, so for null or "" the packet keeps
            // its default. "12" becomes 12, while "abc" or a value outside int range throws and
            // ends in an empty response.
            if (!string.IsNullOrEmpty(fundspoolFundinfoQueryReqVO.FundspoolID)) fundspoolFundinfoQueryReqPacketVO.FundspoolID = int.Parse(fundspoolFundinfoQueryReqVO.FundspoolID);
            // The fund password and the IsQueryAdditionCount flag are copied unchanged.
            fundspoolFundinfoQueryReqPacketVO.FundPassword = fundspoolFundinfoQueryReqVO.FundPassword;
            fundspoolFundinfoQueryReqPacketVO.IsQueryAdditionCount = fundspoolFundinfoQueryReqVO.IsQueryAdditionCount;

            //进行网络通讯，获取资金池资金信息返回信息结果集
            FundspoolFundinfoQueryResponseVO fundspoolFundinfoQueryResVO = (FundspoolFundinfoQueryResponseVO)(BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(fundspoolFundinfoQueryReqPacketVO));
            // A null reply is logged and returned as null, not as an empty object.
            if (fundspoolFundinfoQueryResVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("资金池资金信息查询出错，返回包为空");
            }
            else 
            {
                // Only negative codes are treated as failures.
                if (fundspoolFundinfoQueryResVO.Result.RetCode < 0)
                {
                    // The code's string form is the lookup key, so a RetCode of -4 is looked up as
                    // "-4".
                    fundspoolFundinfoQueryResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(fundspoolFundinfoQueryResVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("资金池资金信息查询出错:{0}({1})",
                                                  fundspoolFundinfoQueryResVO.Result.RetMessage.ToString(),
                                                  fundspoolFundinfoQueryResVO.Result.RetCode.ToString()));
                }
            }
            return fundspoolFundinfoQueryResVO;
        }
        #endregion
    }
}

/*
 * Sends the current user's account name, bank card number, bank ID, email, phone numbers, card ID
 * and type, fund password, sub-bank name, user type and website number as one request packet
 * through the shared bank communication object. ChangeRegestInfoBySync wraps the private
 * ChangeRegestInfo and turns any exception into a logged error plus an empty response.
 * ChangeRegestInfoByAsync validates its arguments on the caller's thread and queues
 * ChangeRegestInfoState. That method runs the synchronous path on the thread pool and passes the
 * result to the callback. Both paths need a current user set in CommonMemoryData.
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
    public class ChangeRegestInfoService
    {
        #region 改约(同步)
        /// <summary>
        /// 改约(同步)
        /// </summary>
        /// <returns>改约响应包</returns>
        public ChangeRegestInfoResponseVO ChangeRegestInfoBySync(ChangeRegestInfoConditionVO changeRegestInfoConditionVO)
        {
            // This check is outside the try, so a null condition reaches the caller as an
            // ArgumentException and is not logged.
            if (changeRegestInfoConditionVO == null)
            {
                throw new ArgumentException("同步改约操作出错，参数changeRegestInfoConditionVO值为空");
            }
            // Possible results are the server's response, or null if the communication layer
            // returned nothing, or a fresh empty response if anything below threw.
            try
            {
                ChangeRegestInfoResponseVO changeRegestInfoResVO = this.ChangeRegestInfo(changeRegestInfoConditionVO);
                return changeRegestInfoResVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                return new ChangeRegestInfoResponseVO();
            }
        }
        #endregion
        
        #region 改约(异步)
        /// <summary>
        /// 改约(异步)
        /// </summary>
        /// <param name="changeRegestInfoConditionVO">请求条件信息</param>
        /// <param name="callback">回调方法</param>
        public void ChangeRegestInfoByAsync(ChangeRegestInfoConditionVO changeRegestInfoConditionVO, WaitCallback callback)
        {
            // Both arguments are validated synchronously, before any work is queued, so the caller
            // sees bad input at once.
            if (changeRegestInfoConditionVO == null)
            {
                throw new ArgumentException("异步改约操作出错，参数changeRegestInfoConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步改约操作出错，参数callback值为空");   
            }
            // The callback and the condition travel together in this one state object, because the
            // thread pool hands over a single state argument.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = changeRegestInfoConditionVO;
            WaitCallback waitCallback = new WaitCallback(ChangeRegestInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }
        /// <summary>
        /// 改约(异步)
        /// </summary>
        /// <param name="o">WaitCallStateVO类型的异步状态对象</param>
        private void ChangeRegestInfoState(object o)
        {
            // ChangeRegestInfoByAsync always passes a new state object, so this throw, which sits
            // outside the try, is not reached through that entry point.
            if (o == null)
            {
                throw new ArgumentException("异步改约操作出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ChangeRegestInfoConditionVO changeRegestInfoConditionVO = (ChangeRegestInfoConditionVO)waitCallStateVO.RequestCondition;
                // The sync wrapper is used, so a negative server code already carries its local
                // message and a null reply is passed on to the callback as null.
                ChangeRegestInfoResponseVO changeRegestInfoResVO = ChangeRegestInfoBySync(changeRegestInfoConditionVO);
                waitCallStateVO.CallBack(changeRegestInfoResVO);
            }
            catch (Exception ex)
            {
                // If the change throws, the callback has already got an empty response.
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }
        #endregion
        
        #region 改约
        /// <summary>
        /// 改约
        /// </summary>
        /// <returns>改约响应包</returns>
        private ChangeRegestInfoResponseVO ChangeRegestInfo(ChangeRegestInfoConditionVO changeRegestInfoReqVO)
        {
            // The current user is taken from the shared CommonMemoryData singleton at the moment
            // this runs on the worker or calling thread.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("改约操作出错，用户信息为空");
            }

            ChangeRegestInfoRequestVO changeRegestInfoReqPacketVO = new ChangeRegestInfoRequestVO();
            changeRegestInfoReqPacketVO.UserID = userInfo.UserID;
            // The packet's SessionID is given the string form of the stored session ID.
            changeRegestInfoReqPacketVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // Each field below is copied from the condition as is, with no checks, so null or
            // empty values are sent to the server unchanged.
            changeRegestInfoReqPacketVO.AccountName = changeRegestInfoReqVO.AccountName;
            changeRegestInfoReqPacketVO.BankCardNumber = changeRegestInfoReqVO.BankCardNumber;
            changeRegestInfoReqPacketVO.BankID = changeRegestInfoReqVO.BankID;
            changeRegestInfoReqPacketVO.BoundEmail = changeRegestInfoReqVO.BoundEmail;
            changeRegestInfoReqPacketVO.PhoneNumber = changeRegestInfoReqVO.PhoneNumber;
            changeRegestInfoReqPacketVO.CellPhoneNumber = changeRegestInfoReqVO.CellPhoneNumber;
            changeRegestInfoReqPacketVO.CardID = changeRegestInfoReqVO.CardID;
            changeRegestInfoReqPacketVO.CardType = changeRegestInfoReqVO.CardType;
            changeRegestInfoReqPacketVO.FundPassword = changeRegestInfoReqVO.FundPassword;
            // The condition's field SubBunkName feeds the packet's SubBankName.
            changeRegestInfoReqPacketVO.SubBankName = changeRegestInfoReqVO.SubBunkName;
            changeRegestInfoReqPacketVO.UserType = changeRegestInfoReqVO.UserType;
            changeRegestInfoReqPacketVO.WebsiteNumber = changeRegestInfoReqVO.WebsiteNumber;

            //进行网络通讯，获取改约返回信息结果集
            ChangeRegestInfoResponseVO changeRegestInfoResVO = (ChangeRegestInfoResponseVO)(BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(changeRegestInfoReqPacketVO));
            // A null reply is logged and then returned as null, not replaced by an empty response.
            if (changeRegestInfoResVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("改约操作出错，返回包为空");
            }
            else 
            {
                // Only a negative RetCode is treated as a failure; any other code keeps the
                // server's own message.
                if (changeRegestInfoResVO.Result.RetCode < 0)
                {
                    // The message is looked up from the code's string form, so a RetCode of -7 is
                    // looked up as "-7".
                    changeRegestInfoResVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(changeRegestInfoResVO.Result.RetCode.ToString());
                    BankMemoryData.GetInstance().BankLogger.Error(string.Format("改约操作出错:{0}({1})",
                                                  changeRegestInfoResVO.Result.RetMessage.ToString(),
                                                  changeRegestInfoResVO.Result.RetCode.ToString()));
                }
            }
            return changeRegestInfoResVO;
        }
        #endregion
    }
}

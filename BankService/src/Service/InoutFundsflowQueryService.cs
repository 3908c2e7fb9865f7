/*
 * Queries the current user's deposit and withdrawal records with date range, paging, operation
 * type, transfer account and state filters, either blocking or through a thread-pool callback.
 * Both entries reject a null condition VO. QueryFundsRecords requires both a logged-in user in
 * CommonMemoryData and user data in BankMemoryData before it builds and sends the request. The
 * sync entry converts exceptions into an empty response. The async worker reuses that entry on a
 * pool thread and passes its result to the callback.
 */
using System;

using BankProtocol.Zenvovel.VO.BankRequestVO;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using BankService.Service;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SYSCommon;
using SYSCommon.Library;
using System.Threading;
using SYSCommon.VO.CommonVO;
using BankService.VO;
using BankService;

namespace BankService.Service
{
    public class InoutFundsflowQueryService
    {
        #region QueryFundsRecords
        /// <summary>
        /// 查询出入金记录(同步)
        /// </summary>
        /// <param name="fundsRecordsQueryConditionVO">查询出入金记录条件VO</param>
        /// <exception cref="ArgumentException"/>
        /// <returns>出入金记录查询响应VO</returns>
        public InoutFundsflowQueryResponseVO QueryFundsRecordsBySync(InoutFundsflowQueryConditionVO fundsRecordsQueryConditionVO)
        {
            // Checked before the try, so a null condition throws to the caller instead of
            // returning an empty response.
            if (fundsRecordsQueryConditionVO == null)
            {
                throw new ArgumentException("同步查询出入金出错，参数fundsRecordsQueryConditionVO值为空");
            }
            try
            {
                InoutFundsflowQueryResponseVO fundsRecordsQRspVO = QueryFundsRecords(fundsRecordsQueryConditionVO);

                return fundsRecordsQRspVO;
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
                // Reached when the user or the user data is missing or the reply has the wrong
                // type; a null reply comes back as null.
                return new InoutFundsflowQueryResponseVO();
            }
        }

        /// <summary>
        /// 查询出入金记录(异步)
        /// </summary>
        /// <param name="inoutFundsflowQueryConditionVO">查询出入金记录条件VO</param>
        /// <param name="callback">回调函数</param> 
        /// <exception cref="ArgumentException"/>
        public void QueryFundsRecordsByAsync(InoutFundsflowQueryConditionVO inoutFundsflowQueryConditionVO, WaitCallback callback)
        {
            if (inoutFundsflowQueryConditionVO == null)
            {
                throw new ArgumentException("异步查询出入金记录出错，参数fundsRecordsQueryConditionVO值为空");
            }
            if (callback == null)
            {
                throw new ArgumentException("异步查询出入金记录出错，参数callback值为空");
            }
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            // The condition is stored as RequestCondition and cast back in QueryFundsRecordsState.
            waitCallStateVO.RequestCondition = inoutFundsflowQueryConditionVO;

            WaitCallback waitCallback = new WaitCallback(QueryFundsRecordsState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCallStateVO);
        }

        /// <summary>
        /// 出入金记录查询(异步用状态查询)
        /// </summary>
        /// <param name="o">回调时的传参</param>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private void QueryFundsRecordsState(Object o)
        {
            // Outside the try, so an exception here is not logged by this method; the Async method
            // always passes a non-null state object.
            if (o == null)
            {
                throw new ArgumentException("异步查询出入金记录出错，参数为空");
            }
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                InoutFundsflowQueryConditionVO inoutFundsflowQueryConditionVO = (InoutFundsflowQueryConditionVO)waitCallStateVO.RequestCondition;

                // Going through the sync wrapper, which catches query failures, means the catch
                // below only sees a bad cast or an exception from the callback; the callback is
                // then not called again.
                InoutFundsflowQueryResponseVO fundsRecordsQRspVO = QueryFundsRecordsBySync(inoutFundsflowQueryConditionVO);

                waitCallStateVO.CallBack(fundsRecordsQRspVO);
            }
            catch (Exception ex)
            {
                BankMemoryData.GetInstance().BankLogger.Error(ex.Message.ToString());
            }
        }


        /// <summary>
        /// 查询出入金记录
        /// </summary> 
        /// <param name="inoutFundsflowQueryConditionVO">查询出入金记录条件VO</param>        
        /// <returns>出入金记录查询响应VO</returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ServiceException"/>
        private InoutFundsflowQueryResponseVO QueryFundsRecords(InoutFundsflowQueryConditionVO inoutFundsflowQueryConditionVO)
        {
            // Throws when no user is logged in; the sync wrapper catches it.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询出入金记录出错，用户信息为空");
            }
            // Besides a logged-in user, the query requires BankMemoryData to hold user data; if
            // GetUserDataInfo returns null the call fails before any request is built.
            BankService.VO.UserDataVO userDataVO = BankMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                throw new Exception("查询出入金记录出错，没有在内存中找到用户数据");
            }
            InoutFundsflowQueryRequestVO fundsRecordsQueryReqVO = new InoutFundsflowQueryRequestVO();
            fundsRecordsQueryReqVO.UserID = userInfoVO.UserID;//用户ID
            fundsRecordsQueryReqVO.EndDate = inoutFundsflowQueryConditionVO.EndDate;//截止日期
            fundsRecordsQueryReqVO.StartDate = inoutFundsflowQueryConditionVO.StartDate;//开始日期
            // Unlike the other services, SessionID is passed through ToString before being
            // assigned.
            fundsRecordsQueryReqVO.SessionID = userInfoVO.UserLogoedInfo.SessionID.ToString();//sessionID
            // Paging and filter values are forwarded unchanged; no defaults or bounds are applied
            // here.
            fundsRecordsQueryReqVO.CurPageNumber = inoutFundsflowQueryConditionVO.CurPageNumber;//当前页号
            fundsRecordsQueryReqVO.OperationType = inoutFundsflowQueryConditionVO.OperationType;//操作类型
            fundsRecordsQueryReqVO.RowsOfPage = inoutFundsflowQueryConditionVO.RowsOfPage;//每页行数
            // The condition's TransferBankNo is sent as the request's TransferBankID.
            fundsRecordsQueryReqVO.TransferBankID = inoutFundsflowQueryConditionVO.TransferBankNo;//转账账号
            fundsRecordsQueryReqVO.State = inoutFundsflowQueryConditionVO.State.ToString();//状态
            // A reply of another type throws InvalidCastException at this cast, which the sync
            // wrapper turns into an empty response.
            InoutFundsflowQueryResponseVO fundsRecordsQueryRspVO = (InoutFundsflowQueryResponseVO)BankMemoryData.GetInstance().BankCommunicate.GetRepsonseVOByRequestVO(fundsRecordsQueryReqVO);
            if (fundsRecordsQueryRspVO == null)
            {
                BankMemoryData.GetInstance().BankLogger.Error("查询出入金记录出错，返回包为空");
                // A null reply is logged and returned as null, so the async callback can receive
                // null.
                return fundsRecordsQueryRspVO;
            }
            // Only negative codes are errors; for RetCode -6 the message becomes the SysErrorCode
            // text under the key "-6" and is logged with the code.
            if (fundsRecordsQueryRspVO.Result.RetCode < 0)
            {
                fundsRecordsQueryRspVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(fundsRecordsQueryRspVO.Result.RetCode.ToString());
                BankMemoryData.GetInstance().BankLogger.Error("查询出入金记录出错:" + fundsRecordsQueryRspVO.Result.RetMessage.ToString() + "(" + fundsRecordsQueryRspVO.Result.RetCode.ToString() + ")");
            }

            return fundsRecordsQueryRspVO;
        }

        #endregion 出入金记录查询
    }
}

/*
 * Looks up a GetSelectnumQueryResultVO for one bill ID on behalf of the current user,
 * synchronously or on a thread-pool thread with a callback. Both paths call GetSelectnum, which
 * adds the current user's ID and session to the bill ID and sends the request over
 * BillCommunicate. It returns the response's Result object. Unlike the list queries, an error
 * response still returns its Result with a translated message, so callers must check RetCode. A
 * null result means no response arrived or an exception was thrown and logged.
 */
using System;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;


namespace BillService.Service
{
    /// <summary>
    /// 所选号查询业务服务类
    /// </summary>
    public class GetSelectnumQueryService
    {

        /// <summary>
        /// 同步查询所选号信息
        /// </summary>
        /// <param name="getSelectnumConditionVO">查询条件</param>
        /// <returns>返回所选号查询结果，如果出现异常返回空的结果对象</returns>
        public GetSelectnumQueryResultVO GetSelectnumBySync(GetSelectnumConditionVO getSelectnumConditionVO)
        {
            // Only a null condition throws to the caller; later failures are caught below.
            if (getSelectnumConditionVO==null)
            {
                throw new ArgumentException("同步查询所选号出错，参数getSelectnumConditionVO值为空");
            }

            try
            {
                GetSelectnumQueryResultVO GetSelectnumCollectionVO = GetSelectnum(getSelectnumConditionVO);
                return GetSelectnumCollectionVO;
            }
            catch (Exception e)
            {
              
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // The sync caller gets null on any exception, the same as when no response package
                // arrived.
                return null;
            }           
        }


        /// <summary>
        /// 异步查询所选号信息
        /// </summary>
        /// <param name="getSelectnumConditionVO">查询条件</param>
        /// <param name="callback">查询回调方法</param>
        public void GetSelectnumByAsync(GetSelectnumConditionVO getSelectnumConditionVO, WaitCallback callback)
        {
            if (getSelectnumConditionVO == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数getSelectnumConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数callback值为空");
            }

            // The condition and callback travel together as the single state object a WaitCallback
            // accepts.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.CallBack = callback;
            waitCallStateVO.RequestCondition = getSelectnumConditionVO;


            WaitCallback waitCallBack = new WaitCallback(GetSelectnumInfoState);            

            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);                

        }


        /// <summary>
        /// 异步查询所选号信息线程方法
        /// </summary>
        /// <param name="o">查询条件</param>
        private void GetSelectnumInfoState(Object o)
        {
            if (o==null)
            {
                throw new ArgumentException("异步查询所选号出错，参数为空");
            }

            // Set before the callback runs, so a callback that throws is logged and not called
            // again with null.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                GetSelectnumConditionVO queryCondition = (GetSelectnumConditionVO)waitCallStateVO.RequestCondition;

                GetSelectnumQueryResultVO reslutVO = GetSelectnum(queryCondition);
                called = true;
                waitCallStateVO.CallBack(reslutVO);
            }
            catch (Exception e)
            {                
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());              
                // If the state was not a WaitCallStateVO, this yields null and no callback runs.
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!called && failedState != null)
                {
                    // On failure the async caller gets null, matching the sync path.
                    failedState.CallBack(null);
                }
            }                        

        }
        

        /// <summary>
        /// 查询所选号信息
        /// </summary>
        /// <param name="getSelectnumConditionVO">查询条件</param>
        /// <returns>返回所选号查询结果，返回包为空时返回null</returns>
        private GetSelectnumQueryResultVO GetSelectnum(GetSelectnumConditionVO getSelectnumConditionVO)
        {
            // User ID and session come from the current user at call time, not from the condition.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfoVO == null)
            {
                throw new Exception("查询所选号出错，用户信息为空");
            }

            GetSelectnumQueryRequestVO queryVO = new GetSelectnumQueryRequestVO();
            queryVO.UserID = userInfoVO.UserID;           
            queryVO.BilID = getSelectnumConditionVO.BilID;
            queryVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            //返回数据处理
            GetSelectnumQueryResponsetVO reslutVO = (GetSelectnumQueryResponsetVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(queryVO);

            // Stays null only when no response package arrives.
            GetSelectnumQueryResultVO result=null;
            if (reslutVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询所选号出错，返回包为空");
            }
            else if (reslutVO.Result.RetCode < 0)
            {
                reslutVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(reslutVO.Result.RetCode.ToString());
                // Returned despite the error so callers get the RetCode and the translated
                // RetMessage. For example, RetCode -2 comes back with RetMessage set from
                // SysErrorCode's entry for "-2".
                result=reslutVO.Result;
                BillMemoryData.GetInstance().BillLogger.Error(String.Format("查询所选号出错:{0}({1})", reslutVO.Result.RetMessage.ToString(), reslutVO.Result.RetCode.ToString()));
            }
            else
            {
               // A zero or positive RetCode returns the Result as received.
               result = reslutVO.Result;                
            }
                                    
            return result;            
        }
    }
}

/*
 * Queries gage delivery bills for the current user, either synchronously or on a thread-pool
 * thread that passes the result to a callback. Both paths go through QueryGageDeliveryBillInfo. It
 * builds a request from the caller's paging and sort fields plus the current user's ID and
 * session, sends it over BillCommunicate and unpacks the response into a list. Failures end as an
 * empty list rather than an exception, whether the response is missing, reports an error or the
 * query throws. A successful query also stores the server's total count in BillMemoryData.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillService.VO;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;


namespace BillService.Service
{
    /// <summary>
    /// 抵顶交收仓单查询业务服务类
    /// </summary>
    public class GageDeliveryBillQueryService
    {

        /// <summary>
        /// 同步查询查询抵顶交收仓单信息
        /// </summary>
        /// <param name="gageDeliveryBillConditionVO">查询条件</param>
        /// <returns>返回抵顶交收仓单集合，如果失败返回空的List〈〉对象</returns>
        public List<GageDeliveryBillCollectionVO> QueryGageDeliveryBillBySync(GageDeliveryBillConditionVO gageDeliveryBillConditionVO)
        {
            // Only a null condition escapes as an exception; anything thrown later is caught and
            // logged.
            if (gageDeliveryBillConditionVO==null)
            {
                throw new ArgumentException("同步查询抵顶交收仓单出错，参数unRegisterBillConditionVO值为空");
            }

            try
            {
                List<GageDeliveryBillCollectionVO> GageDeliveryBillCollectionVOList = QueryGageDeliveryBillInfo(gageDeliveryBillConditionVO);
                return GageDeliveryBillCollectionVOList;
            }
            catch (Exception e)
            {
              
                // Only the message is logged. The caller gets an empty list whether the user was
                // missing, the channel failed or the response cast failed.
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                return new List<GageDeliveryBillCollectionVO>();
            }           
        }


        /// <summary>
        /// 异步查询抵顶交收仓单信息
        /// </summary>
        /// <param name="unRegisterBillConditionVO">查询条件</param>
        /// <param name="callback">查询回调方法</param>
        public void QueryGageDeliveryBillByAsync(GageDeliveryBillConditionVO unRegisterBillConditionVO, WaitCallback callback)
        {
            if (unRegisterBillConditionVO == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数unRegisterBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数callback值为空");
            }

            // The condition and callback are packed into one object because a WaitCallback takes a
            // single state argument.
            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = unRegisterBillConditionVO;
            waitCallStateVO.CallBack = callback;

            WaitCallback waitCallBack = new WaitCallback(QueryGageDeliveryBillInfoState);            

            // Returns as soon as the work item is queued; the callback later runs on a pool
            // thread, not the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);                

        }


        /// <summary>
        /// 异步查询抵顶交收仓单信息线程方法
        /// </summary>
        /// <param name="o">查询条件</param>
        private void QueryGageDeliveryBillInfoState(Object o)
        {
            // The async entry point always queues a new WaitCallStateVO, so it never reaches this
            // branch.
            if (o==null)
            {
                throw new ArgumentException("异步查询抵顶交收仓单出错，参数为空");
            }

            // Set just before the callback runs. If the callback itself throws, the catch block
            // logs the error but does not call the callback a second time.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                GageDeliveryBillConditionVO queryCondition = (GageDeliveryBillConditionVO)waitCallStateVO.RequestCondition;

                List<GageDeliveryBillCollectionVO> reslutVO = QueryGageDeliveryBillInfo(queryCondition);
                // If the query throws, the callback receives an empty list.
                called = true;
                waitCallStateVO.CallBack(reslutVO);
            }
            catch (Exception e)
            {                
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());              
                // Uses as rather than a cast. A state of the wrong type, which already failed the
                // cast above, is then only logged instead of throwing again inside the catch.
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!called && failedState != null)
                {
                    failedState.CallBack(new List<GageDeliveryBillCollectionVO>());
                }
            }                        

        }
        

        /// <summary>
        /// 查询抵顶交收仓单信息
        /// </summary>
        /// <param name="unRegisterBillConditionVO">查询条件</param>
        /// <returns>返回抵顶交收仓单集合，如果失败返回空的List〈〉对象</returns>
        private List<GageDeliveryBillCollectionVO> QueryGageDeliveryBillInfo(GageDeliveryBillConditionVO unRegisterBillConditionVO)
        {
            // The user comes from CommonMemoryData at query time, not from the condition. The
            // request therefore carries the logged-in user's ID and session.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfoVO == null)
            {
                throw new Exception("查询抵顶交收仓单出错，用户信息为空");
            }

            GageDeliveryBillQueryRequestVO queryVO = new GageDeliveryBillQueryRequestVO();
            queryVO.UserID = userInfoVO.UserID;
            queryVO.CurrentPag = unRegisterBillConditionVO.CurrentPag;
            queryVO.IsAscDesc = unRegisterBillConditionVO.IsAscDesc;
            queryVO.PagNum = unRegisterBillConditionVO.PagNum;
            queryVO.SortFiled = unRegisterBillConditionVO.SortFiled;
            // A null UserLogoedInfo throws here, and both wrappers turn that into an empty list.
            queryVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            //返回数据处理
            GageDeliveryBillQueryResponseVO reslutVO = (GageDeliveryBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(queryVO);

            // Starts as an empty list so each failure branch below returns a non-null, empty list.
            List<GageDeliveryBillCollectionVO> resultList = new List<GageDeliveryBillCollectionVO>();
            if (reslutVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询抵顶交收仓单出错，返回包为空");
            }
            else if (reslutVO.Result.RetCode < 0)
            {
                // A negative RetCode marks a server error. The message is replaced by
                // SysErrorCode's text for the code's string form, for example -3 is looked up as
                // "-3", and then logged.
                reslutVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(reslutVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(String.Format("查询抵顶交收仓单出错:{0}({1})", reslutVO.Result.RetMessage.ToString(), reslutVO.Result.RetCode.ToString()));
            }
            else if (reslutVO.ResultList.GageDeliveryBillInfoList != null)
            {
                // The total is stored only on success. After a failed query, or a successful one
                // with a null list, BillMemoryData keeps the previous total.
                BillMemoryData.GetInstance().GageDeliveryBilltotalCount = reslutVO.Result.TotalCount;
                resultList = reslutVO.ResultList.GageDeliveryBillInfoList;                
            }
                                    
            return resultList;            
        }
    }
}

/*
 * Fetches one page of financing warehouse bills for the current user, either synchronously or
 * through the thread pool. The two public methods validate their inputs on the calling thread and
 * then rely on QueryFinancingBillInfo. That method fills a paged, sorted request from the
 * condition plus the user's ID and session, and sends it over BillCommunicate. After the argument
 * checks pass, the caller or callback gets a list, empty on any failure. A successful reply also
 * stores its total row count in BillMemoryData.FinancingBillTotalCount1, apart from the page
 * itself.
 */
using System;
using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;

namespace BillService.Service
{
    public class FinancingBillQueryService
    {
        //设置同步的方式查询融资仓单
        public List<FinancingBillCollectionVO> QueryFinancingBillBySync(
            BillService.VO.FinancingBillConditionVO financingBillConditionVO)
        {
            // Because this check is outside the try block, a null condition throws to the caller
            // instead of giving an empty list.
            if (financingBillConditionVO == null)
            {
                throw new ArgumentException("同步查询融资仓单出错，参数financingBillConditionVO为空");
            }

            try
            {
                List<FinancingBillCollectionVO> financingBillList = this.QueryFinancingBillInfo(financingBillConditionVO);
                return financingBillList;
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // A failed query and a successful query with no rows both arrive as an empty list;
                // only BillLogger records which one happened.
                return new List<FinancingBillCollectionVO>();
            }
        }

        //设置异步的方式查询融资仓单
        public void QueryFinancingBillByAsync(
            BillService.VO.FinancingBillConditionVO financingBillConditionVO,
            System.Threading.WaitCallback callback)
        {
            if (financingBillConditionVO == null)
            {
                throw new ArgumentException("异步查询融资仓单出错，参数financingBillConditionVO为空");
            }

            // A null callback is refused here, which is why the worker's catch block can call
            // CallBack without checking it.
            if (callback == null)
            {
                throw new ArgumentException("异步查询融资仓单出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = financingBillConditionVO;
            waitCallState.CallBack = callback;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.QueryFinancingBillInfoState);

            // Control returns to the caller at once, and the callback runs later on a thread-pool
            // thread. The order of completion between separate calls is not fixed.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }

        //异步调用的中间传参方法
        private void QueryFinancingBillInfoState(object o)
        {
            // QueryFinancingBillByAsync never queues a null state, so this throw is not reached
            // through that path.
            if (o == null)
            {
                throw new ArgumentException("异步查询融资仓单出错，参数为空");
            }
            // Set just before the callback, so a callback that throws is logged once and is not
            // called again with an empty list.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                BillService.VO.FinancingBillConditionVO v = (BillService.VO.FinancingBillConditionVO)waitCallState.RequestCondition;
                List<FinancingBillCollectionVO> vo = this.QueryFinancingBillInfo(v);
                // The callback always receives a non-null list, an empty one when an exception
                // occurs.
                called = true;
                waitCallState.CallBack(vo);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!called && failedState != null)
                {
                    failedState.CallBack(new List<FinancingBillCollectionVO>());
                }
            }
        }

        //公用查询融资仓单方法
        private List<FinancingBillCollectionVO> QueryFinancingBillInfo(
            BillService.VO.FinancingBillConditionVO financingBillConditionVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询融资仓单出错，用户信息为空");
            }

            FinancingBillQueryRequestVO request = new FinancingBillQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            // CurrentPag, PagNum, IsAscDesc and SortFiled are passed through unchanged, with no
            // range checks in this method.
            request.CurrentPag = financingBillConditionVO.CurrentPag;
            request.IsAscDesc = financingBillConditionVO.IsAscDesc;
            request.PagNum = financingBillConditionVO.PagNum;
            request.SortFiled = financingBillConditionVO.SortFiled;
            request .SessionID = userInfoVO.UserLogoedInfo.SessionID;

            FinancingBillQueryResponseVO response = (FinancingBillQueryResponseVO)
                BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(request);
            // The list starts empty, so every failure branch below returns an empty list rather
            // than null.
            List<FinancingBillCollectionVO> financingBillList = new List<FinancingBillCollectionVO>();
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询融资仓单出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The server's code is turned into readable text by looking up its string form.
                // Only negative codes are treated as errors; zero and above fall through to the
                // list check.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(
                    response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(
                    string.Format("查询融资仓单出错:{0}({1})", 
                    response.Result.RetMessage.ToString(),
                    response.Result.RetCode.ToString()));
            }
            else if (response.ResultList.FinancingBillInfoList != null)
            {
                // The count is written only on success with a non-null list, so failed queries
                // leave the previous value in place.
                BillMemoryData.GetInstance().FinancingBillTotalCount1 = response.Result.TotalCount;
                financingBillList = response.ResultList.FinancingBillInfoList;
            }
            return financingBillList;
        }
    }
}

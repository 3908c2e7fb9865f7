/*
 * Runs the out-bill application query on a thread-pool thread and hands its rows to a
 * caller-supplied WaitCallback. QueryApplyOutBillByAsync packs the condition and callback into a
 * WaitCallStateVO and queues QueryApplyOutBillInfoState. That method calls QueryApplyOutBillInfo
 * and then the callback. QueryApplyOutBillInfo builds a request from the condition plus the
 * current user's ID and session, and sends it through BillCommunicate. On success it also writes
 * the reply's total into the shared BillMemoryData.OutBillApplyTotalCount.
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
    /// <summary>
    /// Queries the current user's out-bill applications, one page at a time. Every failure path
    /// yields a list, possibly empty, never null.
    /// </summary>
    public class ApplyOutBillQueryService
    {
        //设置异步的方式查询出库申请
        public void QueryApplyOutBillByAsync(
            BillService.VO.ApplyOutBillCoditionVO applyOutBillCoditionVO,
            System.Threading.WaitCallback callback)
        {
            // Both checks run on the calling thread, so bad arguments throw to the caller instead
            // of being lost inside the queued work item.
            if (applyOutBillCoditionVO == null)
            {
                throw new ArgumentException("异步查询出库申请出错，参数applyOutBillCoditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询出库申请出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = applyOutBillCoditionVO;
            waitCallState.CallBack = callback;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.QueryApplyOutBillInfoState);

            // Returns as soon as the item is queued; the rows arrive only through callback, on the
            // pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }

        //异步调用的中间传参方法
        private void QueryApplyOutBillInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询出库申请出错，参数为空");
            }
            // called tells a failed query apart from a failure inside the callback; once it is
            // true, a callback exception is only logged, so the callback is never invoked twice.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                BillService.VO.ApplyOutBillCoditionVO v = (BillService.VO.ApplyOutBillCoditionVO)waitCallState.RequestCondition;
                List<ApplyOutBillCollectionVO> vo = this.QueryApplyOutBillInfo(v);
                called = true;
                waitCallState.CallBack(vo);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                WaitCallStateVO failedState = o as WaitCallStateVO;
                // failedState is null only when o is not a WaitCallStateVO, in which case there is
                // no callback to notify.
                if (!called && failedState != null)
                {
                    failedState.CallBack(new List<ApplyOutBillCollectionVO>());
                }
            }
        }

        //公用查询出库申请方法
        private List<ApplyOutBillCollectionVO> QueryApplyOutBillInfo(
            BillService.VO.ApplyOutBillCoditionVO applyOutBillCoditionVO)
        {
            // The user is read from shared memory data when the work item runs, not from the
            // condition.
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询出库申请出错，用户信息为空");
            }

            ApplyOutBillQueryRequestVO request = new ApplyOutBillQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            request.CurrentPag = applyOutBillCoditionVO.CurrentPag;
            request.IsAscDesc = applyOutBillCoditionVO.IsAscDesc;
            request.PagNum = applyOutBillCoditionVO.PagNum;
            request.SortFiled = applyOutBillCoditionVO.SortFiled;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            ApplyOutBillQueryResponseVO response = (ApplyOutBillQueryResponseVO)
                BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(request);
            // Starts empty so that the null-response, error-code and missing-list cases all return
            // an empty list.
            List<ApplyOutBillCollectionVO> applyOutBillList = new List<ApplyOutBillCollectionVO>();
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询出库申请出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // Replaces the reply's message with the text looked up for the code; for example,
                // a RetCode of -1 is looked up as the string "-1".
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(
                    response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(
                    string.Format("查询出库申请出错:{0}({1})",
                    response.Result.RetMessage.ToString(),
                    response.Result.RetCode.ToString()));
            }
            else if (response.ResultList.ApplyOutBillInfoList != null)
            {
                // The pager reads the total from here once the list is shown.
                BillMemoryData.GetInstance().OutBillApplyTotalCount = response.Result.TotalCount;
                applyOutBillList = response.ResultList.ApplyOutBillInfoList;
            }
            // A non-negative RetCode with a null list reaches here with the empty list and leaves
            // OutBillApplyTotalCount unchanged.
            return applyOutBillList;
        }
    }
}

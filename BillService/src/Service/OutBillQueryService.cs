/*
 * Queries one page of already-shipped warehouse bills for the logged-in user, either blocking or
 * on a thread-pool thread. Both public methods check their arguments first, then call
 * QueryOutBillInfo. That method builds a paged, sorted request with the delivery type, user ID and
 * session and sends it through BillCommunicate. After the checks pass, the result is always a
 * list, empty on any failure, with details only in BillLogger. A successful reply also records its
 * total count in BillMemoryData.OutBillTotalCount, apart from the returned page.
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
    public class OutBillQueryService
    {
        //设置同步的方式查询已出库仓单
        public List<OutBillCollectionVO> QueryOutBillBySync(
            BillService.VO.OutBillQueryConditionVO outBillQueryConditionVO)
        {
            // Outside the try block, so a null condition throws to the caller rather than
            // producing an empty list.
            if (outBillQueryConditionVO == null)
            {
                throw new ArgumentException("同步查询已出库仓单出错，参数outBillQueryConditionVO为空");
            }

            try
            {
                List<OutBillCollectionVO> outBillList = this.QueryOutBillInfo(outBillQueryConditionVO);
                return outBillList;
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // This empty list is indistinguishable from a query that found no rows, except
                // through the log.
                return new List<OutBillCollectionVO>();
            }
        }

        //设置异步的方式查询已出库仓单
        public void QueryOutBillByAsync(
            BillService.VO.OutBillQueryConditionVO outBillQueryConditionVO,
            System.Threading.WaitCallback callback)
        {
            if (outBillQueryConditionVO == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数outBillQueryConditionVO为空");
            }

            // A null callback is refused before queuing, which the worker's fallback call relies
            // on.
            if (callback == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = outBillQueryConditionVO;
            waitCallState.CallBack = callback;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.QueryOutBillInfoState);

            // Returns at once, and the callback runs later on a pool thread. Separate queries may
            // finish in any order.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }

        //异步调用的中间传参方法
        private void QueryOutBillInfoState(object o)
        {
            // QueryOutBillByAsync never queues a null state, so this throw is not reached through
            // that path.
            if (o == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数为空");
            }
            List<OutBillCollectionVO> vo = null;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                BillService.VO.OutBillQueryConditionVO v = (BillService.VO.OutBillQueryConditionVO)waitCallState.RequestCondition;
                vo = this.QueryOutBillInfo(v);
                // The callback always receives a list when it runs; if the query throws, it
                // receives an empty list.
                waitCallState.CallBack(vo);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                WaitCallStateVO failedState = o as WaitCallStateVO;
                // QueryOutBillInfo never returns null, so vo stays null only when the cast or the
                // query threw. A non-null vo means the callback was already reached, so a callback
                // that throws is not called again.
                if (vo == null && failedState != null && failedState.CallBack != null)
                {
                    failedState.CallBack(new List<OutBillCollectionVO>());
                }
            }
        }

        //公用查询已出库仓单方法
        private List<OutBillCollectionVO> QueryOutBillInfo(
            BillService.VO.OutBillQueryConditionVO outBillQueryConditionVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询已出库仓单出错，用户信息为空");
            }

            OutBillQueryRequestVO request = new OutBillQueryRequestVO();
            request.UserID = userInfoVO.UserID;
            request.CurrentPag = outBillQueryConditionVO.CurrentPag;
            request.IsAscDesc = outBillQueryConditionVO.IsAscDesc;
            request.PagNum = outBillQueryConditionVO.PagNum;
            request.SortFiled = outBillQueryConditionVO.SortFiled;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // DeliveryType is the one condition field this request carries beyond the paging and
            // sort values; all of them are copied without range checks.
            request.DeliveryType = outBillQueryConditionVO.DeliveryType;


            OutBillQueryResponseVO response = (OutBillQueryResponseVO)
                BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(request);
            // The list starts empty, so a null response, a negative RetCode and a null result list
            // all give an empty list rather than null.
            List<OutBillCollectionVO> outBillList = new List<OutBillCollectionVO>();
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询已出库仓单出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                // The code's string form picks the message text, such as "-1" for a RetCode of -1.
                // Only negative codes count as errors.
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(
                    response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(
                    string.Format("查询已出库仓单出错:{0}({1})",
                    response.Result.RetMessage.ToString(),
                    response.Result.RetCode.ToString()));
            }
            else if (response.ResultList.OutBillInfoVOInfoList != null)
            {
                // The count is updated only on this success branch, so after a failure it keeps
                // its previous value.
                BillMemoryData.GetInstance().OutBillTotalCount = response.Result.TotalCount;
                outBillList = response.ResultList.OutBillInfoVOInfoList;
            }
            return outBillList;
        }   
    }
}

/*
 * Queries one page of delivery warehouse bills for the logged-in user, either blocking or on a
 * thread-pool thread. Both public methods check their arguments on the caller's thread and then
 * share QueryDeliveryBillInfo. That method builds a paged, sorted request with the user's ID and
 * session and sends it through BillCommunicate. Once the arguments pass, callers get a list and
 * never null; any failure yields an empty one, with the reason only in BillLogger. On success the
 * server's total count is also written to BillMemoryData.DeliveryBillTotalCount, apart from the
 * returned page.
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
    public class DeliveryBillQueryService
    {
        //设置同步的方式查询交收仓单
        public List<DeliveryBillCollectionVO> QueryDeliveryBillBySync(
            BillService.VO.DeliveryBillConditionVO deliveryBillConditionVO)
        {
            // This check is outside the try block, so a null condition reaches the caller as an
            // exception rather than as an empty list.
            if (deliveryBillConditionVO == null)
            {
                throw new ArgumentException("同步查询交收仓单出错，参数deliveryBillConditionVO为空");
            }

            try
            {
                List<DeliveryBillCollectionVO> deliveryBillList = this.QueryDeliveryBillInfo(deliveryBillConditionVO);
                return deliveryBillList;
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                // An empty list here looks the same as a successful query with no rows, and only
                // the log tells the two apart.
                return new List<DeliveryBillCollectionVO>();
            }
        }

        //设置异步的方式查询交收仓单
        public void QueryDeliveryBillByAsync(
            BillService.VO.DeliveryBillConditionVO deliveryBillConditionVO,
            System.Threading.WaitCallback callback)
        {
            if (deliveryBillConditionVO == null)
            {
                throw new ArgumentException("异步查询交收仓单出错，参数deliveryBillConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询交收仓单出错，参数callback值为空");
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();
            waitCallState.RequestCondition = deliveryBillConditionVO;
            waitCallState.CallBack = callback;

            System.Threading.WaitCallback waitCallback = new
                System.Threading.WaitCallback(this.QueryDeliveryBillInfoState);

            // Returns right after queuing, and the callback runs later on a pool thread. Separate
            // queued queries may complete in any order.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallback,
                waitCallState);
        }

        //异步调用的中间传参方法
        private void QueryDeliveryBillInfoState(object o)
        {
            if (o == null)
            {
                throw new ArgumentException("异步查询交收仓单出错，参数为空");
            }
            // The flag is set just before the callback. If the callback itself throws, the error
            // is logged but the callback is not called again with an empty list.
            bool called = false;
            try
            {
                WaitCallStateVO waitCallState = (WaitCallStateVO)o;
                BillService.VO.DeliveryBillConditionVO v = (BillService.VO.DeliveryBillConditionVO)waitCallState.RequestCondition;
                List<DeliveryBillCollectionVO> vo = this.QueryDeliveryBillInfo(v);
                // When an exception occurs the callback receives an empty list.
                called = true;
                waitCallState.CallBack(vo);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error(e.Message.ToString());
                WaitCallStateVO failedState = o as WaitCallStateVO;
                if (!called && failedState != null)
                {
                    // CallBack is not checked for null here because QueryDeliveryBillByAsync
                    // refuses a null callback before queuing.
                    failedState.CallBack(new List<DeliveryBillCollectionVO>());
                }
            }
        }

        //公用查询交收仓单方法
        private List<DeliveryBillCollectionVO> QueryDeliveryBillInfo(
            BillService.VO.DeliveryBillConditionVO  deliveryBillConditionVO)
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询交收仓单出错，用户信息为空");
            }

            DeliveryBillQueryRequestVO request = new  DeliveryBillQueryRequestVO();
    
            request.UserID = userInfoVO.UserID;
            // Paging and sort values are copied from the condition as given; no range checks are
            // made here.
            request.CurrentPag = deliveryBillConditionVO.CurrentPag;
            request.IsAscDesc = deliveryBillConditionVO.IsAscDesc;
            request.PagNum = deliveryBillConditionVO.PagNum;
            request.SortFiled = deliveryBillConditionVO.SortFiled;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;

            DeliveryBillQueryResponseVO response = (DeliveryBillQueryResponseVO)
                BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(request);
            // The list starts empty, so a null response, a negative RetCode and a null result list
            // all return an empty list rather than null.
            List<DeliveryBillCollectionVO> deliveryBillList = new List<DeliveryBillCollectionVO>();
            if (response == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询交收仓单出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                response.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(
                    response.Result.RetCode.ToString());

                BillMemoryData.GetInstance().BillLogger.Error(
                    string.Format("查询交收仓单出错:{0}({1})",
                    response.Result.RetMessage.ToString(),
                    response.Result.RetCode.ToString()));
            }
            else if (response.ResultList.DeliveryBillInfoList != null)
            {
                // The total count is set only on this branch, so after any failure it keeps its
                // earlier value. For example, a reply with TotalCount 57 and ten rows stores 57
                // here and returns the ten.
                BillMemoryData.GetInstance().DeliveryBillTotalCount = response.Result.TotalCount;
                // The list object from the response is handed back as is.
                deliveryBillList = response.ResultList.DeliveryBillInfoList;
            }
            return deliveryBillList;
        }   
    }
}

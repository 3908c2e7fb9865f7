/*
 * Looks up warehouse records for one commodity through the "IssueDelivery" communicator. The
 * caller either blocks on QueryWarehouseBySync or passes a callback to QueryWarehouseByAsync,
 * which runs the same query on a thread-pool thread. QueryWarehouseInfo builds the request from
 * the current user record and the condition's CommodityID, then sends it. It returns the
 * response's result collection only when RetCode is non-negative. Every failure yields null, and a
 * negative RetCode is also stored with SetRetMessage under "IssueDelivery".
 */
using System;
using System.Threading;
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;


namespace IssueService.Service.IssueOperateService
{
	/// <summary>
	/// 商品仓库查询
	/// </summary>
    public class IssueWarehouseService
    {
        #region 同步方式商品仓库查询
        /// <summary>
        /// 同步方式商品仓库查询
        /// </summary>
        /// <param name="condition">商品仓库查询条件信息</param>
        /// <returns>商品仓库查询返回值信息</returns>
        public List<IssueWarehouseQueryResultCollectionVO> QueryWarehouseBySync(IssueWarehouseQueryConditionVO condition)
        {
            // A null condition ends the call with a log entry and a null list.
            if (condition == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步查询商品仓库出错，参数condition值为null");
                return null;
            }

            // Exceptions thrown anywhere in the query are logged and reported as a null list.
            try
            {
                //商品仓库查询
                List<IssueWarehouseQueryResultCollectionVO> issueWarehouseQueryResponseVO = this.QueryWarehouseInfo(condition);

                return issueWarehouseQueryResponseVO;
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询商品仓库出错:{0}", e.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步方式商品仓库查询
        /// <summary>
        /// 异步方式商品仓库查询
        /// </summary>
        /// <param name="condition">商品仓库查询条件信息</param>
        /// <param name="callback">异步回调函数</param>
        public void QueryWarehouseByAsync(IssueWarehouseQueryConditionVO condition, WaitCallback callback)
        {
            // Either argument being null stops the async call before queuing, so the callback
            // never runs.
            if (condition == null || callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询商品仓库出错，参数为null");
            }
            else
            {
                // The pool worker can take only one argument, so the condition and callback travel
                // together in WaitCallStateVO.
                WaitCallStateVO state = new WaitCallStateVO();
                state.RequestCondition = condition;
                state.CallBack = callback;
                WaitCallback waitCallBackCallBack = new WaitCallback(this.QueryWarehouseInfoState);
                // The call returns immediately; the query and the callback run later on a pool
                // thread.
                ThreadPool.QueueUserWorkItem(waitCallBackCallBack, state);
            }
        }

        /// <summary>
        /// 商品仓库查询
        /// </summary>
        /// <param name="o">商品仓库查询条件信息</param>
        private void QueryWarehouseInfoState(object o)
        {
            // The catch keeps pool-thread exceptions from escaping; when one is caught, the
            // callback is not invoked.
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;

                // This is valid because QueryWarehouseByAsync stored an
                // IssueWarehouseQueryConditionVO here.
                IssueWarehouseQueryConditionVO condition = (IssueWarehouseQueryConditionVO)state.RequestCondition;
                //商品仓库查询
                List<IssueWarehouseQueryResultCollectionVO> issueWarehouseQueryResponseVO = this.QueryWarehouseInfo(condition);

                // The callback receives the list, or null when the query failed.
                state.CallBack(issueWarehouseQueryResponseVO);
            }
            catch (Exception e)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(e.Message.ToString());
            }
        }
        #endregion

        #region 商品仓库查询
        /// <summary>
        /// 商品仓库查询
        /// </summary>
        /// <param name="condition">商品仓库查询条件信息</param>
        /// <returns>商品仓库查询结果</returns>
        private List<IssueWarehouseQueryResultCollectionVO> QueryWarehouseInfo(IssueWarehouseQueryConditionVO condition)
        {
            // The current user record from CommonMemoryData supplies the user and session ids;
            // without it, null is returned.
            UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (curUserInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品仓库查询出错，用户信息为空");
                return null;
            }

            //申请请求信息
            IssueWarehouseQueryRequestVO request = new IssueWarehouseQueryRequestVO();
            request.UserID = curUserInfo.UserID;
            // CommodityID is forwarded unchecked, so an empty or null id goes to the server as is.
            request.CommodityID = condition.CommodityID;
            request.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();

            //返回商品仓库查询结果信息
            IssueWarehouseQueryResponseVO response = (IssueWarehouseQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueDelivery"].GetRepsonseVOByRequestVO(request);

            // null is the default; only the success branch below replaces it.
            List<IssueWarehouseQueryResultCollectionVO> list = null;
            if (response == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品仓库查询出错，返回包为空");
            }
            else
            {
                if (response.Result.RetCode < 0)
                {
                    // Error details are saved under "IssueDelivery" so they stay available after
                    // null is returned.
                    IssueMemoryData.GetInstance().SetRetMessage("IssueDelivery", response.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("商品仓库查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                }
                else
                {
                    // On success the list is the response's own result collection.
                    list = response.ResultList.ResultCollection;
                }
            }

            return list;
        }
        #endregion
    }
}

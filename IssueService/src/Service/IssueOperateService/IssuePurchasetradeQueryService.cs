/*
 * Queries the server for the current user's purchase-trade records and returns the result rows. It
 * goes through the "IssuePurchase" communicator, the same one the purchase-order query uses. The
 * blocking method runs the private query on the caller's thread. The non-blocking one queues it on
 * the thread pool, with the caller's WaitCallback as the state object, and invokes that callback
 * with the rows. Any handled failure yields null: no user, no response or a negative return code.
 * Only the negative code also stores the result through SetRetMessage under the "IssuePurchase"
 * key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行中签查询服务
    /// </summary>
    public class IssuePurchasetradeQueryService
    {
        #region 同步查询
        /// <summary>
        /// 同步查询
        /// </summary>
        /// <returns></returns>
        public List<IssuePurchasetradeQueryResultCollectionVO> QueryIssuePurchasetradeBySync()
        {
            try
            {
                // Exceptions are caught, logged and mapped to null so the caller receives a single
                // failure value.
                return this.QueryIssuePurchasetradeInfo(); ;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询发行中签出错:{0}", ex.Message.ToString()));
                return null;
            }
        }
        #endregion

        #region 异步查询
        /// <summary>
        /// 异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryIssuePurchasetradeByAsync(WaitCallback callback)
        {
            // The worker casts its state back to WaitCallback, so the callback must be passed as
            // the state object exactly as done here.
            WaitCallback backQuery = new WaitCallback(this.QueryIssuePurchasetradeInfoState);
            ThreadPool.QueueUserWorkItem(backQuery, callback);
        }

        private void QueryIssuePurchasetradeInfoState(object o)
        {
            try
            {
                WaitCallback callback = (WaitCallback)o;

                List<IssuePurchasetradeQueryResultCollectionVO> resVO = this.QueryIssuePurchasetradeInfo();
                // The callback receives null on every handled failure; if the query throws, it is
                // not called at all.
                callback.Invoke(resVO);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 发行查询
        /// <summary>
        /// 发行查询
        /// </summary>
        /// <returns>应答包</returns>
        private List<IssuePurchasetradeQueryResultCollectionVO> QueryIssuePurchasetradeInfo()
        {
            UserInfoVO user = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (user == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行中签查询出错，用户信息为空");
                return null;
            }

            IssuePurchasetradeQueryRequestVO reqVO = new IssuePurchasetradeQueryRequestVO();
            reqVO.UserID = user.UserID;
            reqVO.SessionID = user.UserLogoedInfo.SessionID.ToString();

            IssuePurchasetradeQueryResponseVO resVo = (IssuePurchasetradeQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(reqVO);
            List<IssuePurchasetradeQueryResultCollectionVO> resultCollection = null;

            if (resVo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("发行中签查询出错，返回包为空");
            }
            else
            {
                if (resVo.Result.RetCode < 0)
                {
                    //保存错误信息
                    IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", resVo.Result);
                    IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("发行中签查询出错：{0}({1})", resVo.Result.RetMessage, resVo.Result.RetCode.ToString()));
                }
                else
                {
                    // Rows are taken from ResultList only when RetCode is zero or above; a
                    // negative code keeps the null set before the check.
                    resultCollection = resVo.ResultList.ResultCollection;
                }
            }
            return resultCollection;
        }
        #endregion
    }
}

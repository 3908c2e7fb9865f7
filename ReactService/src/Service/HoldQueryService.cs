/*
 * Fetches the current user's positions from the server and keeps them in the user's in-memory
 * data. It offers a synchronous call, a thread-pool call with a callback, and a callback variant
 * that retries while the reply is empty. Every path checks the current user and user data, sends a
 * request carrying the stored position update time, and advances that time only on a successful
 * reply. It then merges the reply through HandleHoldInfo and returns the stored positions through
 * GetHoldInfo. The static holdListLock guards only the merge and the copy, not the server request,
 * so two queries can be in flight at once while their merges still run one at a time.
 */
using System;
using System.Collections.Generic;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using SYSCommon.Enum;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.VO;
using ReactService.Enum;
using System.Threading;

namespace ReactService.Service
{
    /// <summary>
    /// Position query service. It mirrors the order service but has no file cache. Positions are
    /// keyed by CommodityID plus BuySell, and each query returns a copy of the list stored under the
    /// HoldData key.
    /// </summary>
    public class HoldQueryService
    {
        /// <summary>
        /// Static, so merges and copies are serialized across every instance of the service.
        /// </summary>
        private static readonly object holdListLock = new object();

        #region 当日持仓数据浏览

        /// <summary>
        /// 当日持仓数据浏览（同步查询）
        /// </summary>
        /// <returns></returns>
        public List<HoldInfoCollectionVO> QueryHoldBySync()
        {
            #region 当日持仓浏览
            // Failures, including a missing user or missing user data, are logged and become an
            // empty list rather than an exception.
            try
            {
                List<HoldInfoCollectionVO> retValue = QueryHoldInfo();

                return retValue;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());

                return new List<HoldInfoCollectionVO>();
            }
            #endregion
        }


        /// <summary>
        /// 当日持仓浏览异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryHoldByAsync(WaitCallback callback)
        {
            if (callback==null)
            {
                throw new ArgumentException(string.Format("持仓异步查询出错，参数callback值为null"));
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();//新建WaitCall参数结构体
            waitCallState.CallBack = callback;
            WaitCallback waitcallback = new WaitCallback(QueryHoldInfoState);

            // Returns at once; the query runs on a thread-pool thread, and the callback gets the
            // list as its object argument.
            ThreadPool.QueueUserWorkItem(waitcallback, waitCallState);
        }

        /// <summary>
        /// 内部当日持仓浏览状态查询
        /// </summary>
        /// <param name="o"></param>
        private void QueryHoldInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception(string.Format("持仓异步查询出错，参数为空"));
            }

            // Errors are only logged; the callback is not called when the query throws.
            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                List<HoldInfoCollectionVO> retValue = QueryHoldInfo();

                callState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        private List<HoldInfoCollectionVO> QueryHoldInfo()
        {
            #region 进入查询前准备工作

            UserInfoVO userInfo=CommonMemoryData.GetInstance().GetCurUserInfo();//获取当前用户
            if(userInfo==null)
            {
                throw new Exception(string.Format("持仓查询出错，用户信息为空"));
            }

            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();//获取当前登陆用户
            if (userData == null)
            {
                throw new Exception(string.Format("持仓查询出错，内存中没有用户数据"));
            }
               
            HoldQueryRequestVO holdReq = new HoldQueryRequestVO();

            holdReq.UserID = userInfo.UserID;
            // The stored update time goes out with the request. It is replaced by the reply's time
            // only on a non-negative return code, so null and error replies leave it unchanged.
            holdReq.UpdateTime = userData.HoldUpdateTime;
            holdReq.SessionID = userInfo.UserLogoedInfo.SessionID;

            //发送持仓查询请求
            HoldQueryResponseVO rep = (HoldQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(holdReq);

            List<HoldInfoCollectionVO> retValue = new List<HoldInfoCollectionVO>();

            if (rep == null)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("持仓查询出错：返回包为空"));
                
            }
            else if (rep.Result.RetCode < 0)
            {
                // The message text is replaced by the lookup for the code's string form before it
                // is logged.
                rep.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(rep.Result.RetCode.ToString());

                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("持仓查询出错：{0}({1})",rep.Result.RetMessage,rep.Result.RetCode.ToString()));    
            }
            else
            {
                userData.HoldUpdateTime = rep.Result.UpdateTime;
                retValue = HandleHoldInfo(userData, rep.ResultList.HoldingInfoList);
            }

            // The stored positions are always returned, so after a failed reply the caller still
            // sees the positions already held.
            retValue = GetHoldInfo(userData);

            return retValue;
            #endregion
        }


        /// <summary>
        /// 多次当日持仓浏览异步查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryMuchHoldByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                throw new ArgumentException(string.Format("持仓异步查询出错，参数callback值为null"));
            }

            WaitCallStateVO waitCallState = new WaitCallStateVO();//新建WaitCall参数结构体
            waitCallState.CallBack = callback;
            WaitCallback waitcallback = new WaitCallback(QueryMuchHoldInfoState);

            ThreadPool.QueueUserWorkItem(waitcallback, waitCallState);
        }

        /// <summary>
        /// 内部多次当日持仓浏览状态查询
        /// </summary>
        /// <param name="o"></param>
        private void QueryMuchHoldInfoState(Object o)
        {
            if (o == null)
            {
                throw new Exception(string.Format("持仓异步查询出错，参数为空"));
            }

            try
            {
                WaitCallStateVO callState = (WaitCallStateVO)o;
                List<HoldInfoCollectionVO> retValue = QueryMuchHoldInfo();

                callState.CallBack(retValue);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Like QueryHoldInfo, but resends while the reply holds no positions.
        /// </summary>
        private List<HoldInfoCollectionVO> QueryMuchHoldInfo()
        {
            #region 进入查询前准备工作

            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();//获取当前用户
            if (userInfo == null)
            {
                throw new Exception(string.Format("持仓查询出错，用户信息为空"));
            }

            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();//获取当前登陆用户
            if (userData == null)
            {
                throw new Exception(string.Format("持仓查询出错，内存中没有用户数据"));
            }

            HoldQueryRequestVO holdReq = new HoldQueryRequestVO();

            holdReq.UserID = userInfo.UserID;
            holdReq.UpdateTime = userData.HoldUpdateTime;
            holdReq.SessionID = userInfo.UserLogoedInfo.SessionID;

            List<HoldInfoCollectionVO> retValue = new List<HoldInfoCollectionVO>();

            int i=0;
            // i runs from 0 to 3, so there are at most four requests. Each null or empty position
            // list costs one retry and a one-second sleep: about four seconds in all when every
            // reply is empty, after which the store is returned unchanged.
            while(i<=3)
            {
                //发送持仓查询请求
                HoldQueryResponseVO rep = (HoldQueryResponseVO)ReactMemoryData.GetInstance().ReactCommunicate.GetRepsonseVOByRequestVO(holdReq);

                // A null reply or a negative return code stops at once without retrying.
                if (rep == null || rep.Result.RetCode < 0)
                {
                    ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("持仓多次查询出错"));

                    break;                   
                }

                if(rep.ResultList.HoldingInfoList == null || rep.ResultList.HoldingInfoList.Count==0)
                {
                    i+=1;

                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    userData.HoldUpdateTime = rep.Result.UpdateTime;
                    retValue = HandleHoldInfo(userData, rep.ResultList.HoldingInfoList);

                    break;
                }
            }

            retValue = GetHoldInfo(userData);

            return retValue;
            #endregion
        }


        /// <summary>
        /// Merges the reply into the stored HoldData list in place under the lock and returns that
        /// stored list. If the key is absent, it first creates and stores an empty list.
        /// </summary>
        private List<HoldInfoCollectionVO> HandleHoldInfo(UserDataVO userData, List<HoldInfoCollectionVO> repHoldInfoList)
        {
            lock (holdListLock)
            {
            List<HoldInfoCollectionVO> retValue = new List<HoldInfoCollectionVO>();

            if (userData.HtDataInfo.ContainsKey(EUserDataName.HoldData.ToString()))
            {
                retValue = (List<HoldInfoCollectionVO>)userData.HtDataInfo[EUserDataName.HoldData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(EUserDataName.HoldData.ToString(), new List<HoldInfoCollectionVO>());
                retValue = (List<HoldInfoCollectionVO>)userData.HtDataInfo[EUserDataName.HoldData.ToString()];
            }

            // A null reply leaves the stored list as it is.
            if (retValue.Count == 0 && repHoldInfoList != null)
            {
                retValue.AddRange(repHoldInfoList);
            }
            else if (retValue.Count > 0 && repHoldInfoList != null && repHoldInfoList.Count>0)
            {
                // A reply position replaces the stored one with the same commodity and side, or is
                // appended. For example, stored [(A, buy)] and reply [(A, buy)', (A, sell)] give
                // [(A, buy)', (A, sell)]. An empty reply list changes nothing.
                for (int i = 0; i < repHoldInfoList.Count; i++)
                {
                    bool isInclude = false;//是否包含

                    for (int j = 0; j < retValue.Count; j++)
                    {
                        if (retValue[j].CommodityID==repHoldInfoList[i].CommodityID
                            && retValue[j].BuySell==repHoldInfoList[i].BuySell)
                        {
                            isInclude = true;
                            retValue[j] = repHoldInfoList[i];
                            break;
                        }
                    }

                    if (!isInclude)//如果未包含，则添加
                    {
                        retValue.Add(repHoldInfoList[i]);
                    }
                }
            }

            return retValue;
            }
        }

        /// <summary>
        /// Copies the stored list under the lock, so the caller gets its own list that later merges
        /// do not change; the position objects inside are the same ones the store holds. With no
        /// stored key it returns a new empty list.
        /// </summary>
        private List<HoldInfoCollectionVO> GetHoldInfo(UserDataVO userData)
        {
            List<HoldInfoCollectionVO> retValue = new List<HoldInfoCollectionVO>();

            lock (holdListLock)
            {
            if (userData.HtDataInfo.ContainsKey(EUserDataName.HoldData.ToString()))
            {
                retValue = new List<HoldInfoCollectionVO>((List<HoldInfoCollectionVO>)userData.HtDataInfo[EUserDataName.HoldData.ToString()]);
            }
            }

            return retValue;
        }


        #endregion


    }
}

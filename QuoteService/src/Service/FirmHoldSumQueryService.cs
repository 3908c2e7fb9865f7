/*
 * Queries the current user's holding totals from the quote server and returns them as a list. The
 * sync method wraps QueryFirmHoldSumInfo and turns any exception into an empty list. The async
 * method runs that same sync call on a thread-pool thread, indexes the totals by CommodityID,
 * hands that dictionary to FirmHoldSumCollectionHandle and then passes the original list to the
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using SYSCommon.VO.CommonVO;
using SYSCommon.Library;
using QuoteService.VO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using QuoteProtocol.Zenvovel.VO.QuoteRequestVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteService.Service
{
    /// <summary> 综合会员持仓合计查询服务 </summary>
    public class FirmHoldSumQueryService
    {
        /// <summary> 同步方式查询综合会员持仓合计信息 </summary>
        /// <returns></returns>
        public List<FirmHoldSumCollectionVO> QueryFirmHoldSumBySync()
        {
            // Exceptions such as missing user info are logged and end as an empty list, so callers
            // never receive an exception from the query.
            try
            {
                List<FirmHoldSumCollectionVO> retFirmHoldSumTable = QueryFirmHoldSumInfo();
                return retFirmHoldSumTable;
            }
            catch (Exception ex)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
                return new List<FirmHoldSumCollectionVO>();
            }
        }

        /// <summary> 异步方式查询综合会员持仓合计信息 </summary>
        /// <param name="callback"></param>
        public void QueryFirmHoldSumByAsync(WaitCallback callback)
        {
            //如果回调为空则抛出异常
            if (callback == null)
            {
                throw new ArgumentException("综合会员持仓合计异步查询出错，参数callback值为null");
            }

            //创建WaitCallState实例对象
            WaitCallStateVO state = new WaitCallStateVO();
            //将回调保存在state实例对象CallBack变量中
            state.CallBack = callback;

            WaitCallback waitCallback = new WaitCallback(QueryFirmHoldSumInfoState);
            // Returns at once; the callback runs later on a pool thread.
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary> 更新 查询综合会员持仓合计状态 </summary>
        /// <param name="o"></param>
        private void QueryFirmHoldSumInfoState(object o)
        {
            //参数为空则抛出异常
            if (o == null)
            {
                throw new Exception("综合会员持仓合计异步查询出错,参数为空");
            }
            try
            {
                WaitCallStateVO state = ((WaitCallStateVO)o);
                List<FirmHoldSumCollectionVO> retFirmHoldSumTable = QueryFirmHoldSumBySync();
                // The dictionary is built and passed on only when a list came back, and the
                // callback runs either way; an empty list still produces an empty dictionary that
                // is passed on.
                if (retFirmHoldSumTable != null)
                {
                    // A later total with the same CommodityID replaces the earlier one.
                    Dictionary<string, FirmHoldSumCollectionVO> htTable = new Dictionary<string, FirmHoldSumCollectionVO>();
                    for (int i = 0; i < retFirmHoldSumTable.Count; i++)
                    {
                        FirmHoldSumCollectionVO tempFirmHoldSum = retFirmHoldSumTable[i];
                        htTable[tempFirmHoldSum.CommodityID] = tempFirmHoldSum;
                    }
                    Handle.FirmHoldSumCollectionHandle.FirmHoldSumCollectionAdd(htTable);
                }
                state.CallBack(retFirmHoldSumTable);
            }
            catch (Exception ex)
            {
                // Errors from building the dictionary, passing it on or running the callback
                // itself are only logged, and nothing is retried.
                QuoteMemoryData.GetInstance().QuoteLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary> 查询综合会员持仓合计信息 </summary>
        private List<FirmHoldSumCollectionVO> QueryFirmHoldSumInfo()
        {
            //用户信息为空则抛出异常
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                throw new Exception("综合会员持仓合计查询出错，用户信息为空");
            }

            //创建综合会员持仓合计查询请求VO实例
            FirmHoldSumQueryRequestVO requestVO = new FirmHoldSumQueryRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID;

            //返回响应VO实例
            FirmHoldSumQueryResponseVO repResponseVO = (FirmHoldSumQueryResponseVO)QuoteMemoryData.GetInstance().QuoteCommunicate.GetRepsonseVOByRequestVO(requestVO);

            List<FirmHoldSumCollectionVO> firmHoldSumQueryList = new List<FirmHoldSumCollectionVO>();
            if (repResponseVO == null)
            {
                QuoteMemoryData.GetInstance().QuoteLogger.Error("综合会员持仓合计查询出错：返回包为空");
            }
            else if (repResponseVO.Result.RetCode < 0)
            {
                // The reply's message is replaced with text looked up from the error code before
                // logging, and the result stays the empty list.
                repResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(repResponseVO.Result.RetCode.ToString());
                QuoteMemoryData.GetInstance().QuoteLogger.Error(string.Format("综合会员持仓合计查询出错：{0}({1})", repResponseVO.Result.RetMessage, repResponseVO.Result.RetCode.ToString()));
            }
            else
            {
                // The reply's own list is returned as is, not copied into the new list.
                firmHoldSumQueryList = repResponseVO.ResultList.FirmHoldSumList;
            }

            // A missing or failed reply returns an empty list rather than throwing.
            return firmHoldSumQueryList;
        }
    }
}

/*
 * Fetches the current user's confirmation records from the "SalePurchase" communicator, either
 * blocking or via the thread pool, and returns only the result collection. Both entry points call
 * QuerySaleSpecassignOrderInfo, which takes the user ID and session from the logged-in user. It
 * yields null for a missing user, an empty reply or a negative RetCode, and stores the result
 * message in the last case.
 */
using System;
using System.Collections.Generic;

using SYSCommon;
using SYSCommon.VO.CommonVO;


using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

using System.Threading;

namespace SaleService.Service.SaleOperateService
{
	public class SalesPecassignConfirmQueryServicecs
	{
		public List<SaleSpecassignConfirmQueryResultCollectionVO> QuerySaleSpecassignConfirmBySync()
		{
			try
			{
				return QuerySaleSpecassignOrderInfo();
			}
			catch (Exception ex)
			{
				SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询定向配售确认出错:{0}", ex.Message.ToString()));
				return null;
			}
		}
		public void QuerySaleSpecassignConfirmByAsync(WaitCallback callback)
		{
			WaitCallback callBack = new WaitCallback(this.QuerySaleSpecassignConfirmInfoState);
			// The caller's callback itself is the work item's state object; no condition is needed
			// because the request uses only the logged-in user.
			ThreadPool.QueueUserWorkItem(callBack, callback);
		}
		private void QuerySaleSpecassignConfirmInfoState(object o)
		{
			try
			{
				WaitCallback wc = (WaitCallback)o;
				List<SaleSpecassignConfirmQueryResultCollectionVO> infos = QuerySaleSpecassignOrderInfo();
				// infos may be null; the callback is skipped if the cast or the query throws.
				wc.Invoke(infos);
			}
			catch (Exception ex)
			{
				SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
			}
		}
		private List<SaleSpecassignConfirmQueryResultCollectionVO> QuerySaleSpecassignOrderInfo()
		{
			UserInfoVO curUserInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
			if (curUserInfo == null)
			{
				SaleMemoryData.GetInstance().SaleLogger.Error("定向配售确认查询出错，用户信息为空");
				return null;
			}
			SalesPecassignConfirmQueryRequestVO requestVO = new SalesPecassignConfirmQueryRequestVO();
			requestVO.UserID = curUserInfo.UserID;
			requestVO.SessionID = curUserInfo.UserLogoedInfo.SessionID.ToString();
			SaleSpecassignConfirmQueryResponseVO responseVO = (SaleSpecassignConfirmQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(requestVO);
			List<SaleSpecassignConfirmQueryResultCollectionVO> list = null;
			if (responseVO == null)
			{
				SaleMemoryData.GetInstance().SaleLogger.Error("定向配售确认查询出错，返回包为空");
			}
			else if (responseVO.Result.RetCode < 0L)
			{
				SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", responseVO.Result);
				SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("定向配售确认查询出错：{0}({1})", responseVO.Result.RetMessage, responseVO.Result.RetCode.ToString()));
			}
			else
			{
				// Reached only when RetCode is zero or above: e.g. RetCode 0 hands back
				// ResultList.ResultCollection, while -1 leaves list null.
				list = responseVO.ResultList.ResultCollection;
			}
			return list;
		}
	}
}

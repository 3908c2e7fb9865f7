/*
 * Keeps one commodity data object per user in the shared in-memory user data table and reads it
 * back as a dictionary of commodity results. The add method files the object under the current
 * user's ID and creates that user's entry the first time. The two get methods read the same slot,
 * either for the current user or for a given user ID. The get methods cast what was stored, so
 * data passed to the add method must be that dictionary type for a later read to succeed.
 */
using System;
using System.Collections.Generic;

namespace IssueTradeView.Handle
{
	/// <summary>
	/// 商品集合的处理
	/// </summary>
	public class CommodityCollectionHandle
	{
		/// <summary>
		/// 将指定的商品数据添加到商品数据集合中
		/// </summary>
		/// <param name="commodityData">新获得的商品数据</param>
		public static void CommodityCollectionAdd(object commodityData)
		{
			// A null argument is rejected before the try block, so this exception reaches the
			// caller instead of being swallowed below.
			if(commodityData==null)
				throw new ArgumentNullException("将指定的商品数据添加到商品数据集合中出错，错误原因：参数CommodityInfo为null！！！");
			
			try
			{
				// Either the current user already has an entry, whose commodity slot is set or
				// replaced, or a new entry is created holding only the commodity slot.
				if(IssueService.IssueMemoryData.GetInstance().HtUserDataInfo.ContainsKey(SYSCommon.CommonMemoryData.GetInstance().CurUserID))
				{
					IssueService.VO.UserDataVO userDataVO=(IssueService.VO.UserDataVO)IssueService.IssueMemoryData.GetInstance().HtUserDataInfo[SYSCommon.CommonMemoryData.GetInstance().CurUserID];
					if(userDataVO.HtDataInfo.ContainsKey(IssueService.Enum.EUserDataName.CommodityData))
					{
						// Assigning replaces any earlier commodity data, so each call overwrites
						// rather than merges.
						userDataVO.HtDataInfo[IssueService.Enum.EUserDataName.CommodityData]=commodityData;
					}
					else
					{
						userDataVO.HtDataInfo.Add(IssueService.Enum.EUserDataName.CommodityData,commodityData);
					}
				}
				else
				{
					// The new entry gets the current user ID and is registered under that same ID,
					// so later lookups by user ID find it.
					IssueService.VO.UserDataVO userDataVO=new IssueService.VO.UserDataVO();
					userDataVO.UserID=SYSCommon.CommonMemoryData.GetInstance().CurUserID;
					userDataVO.HtDataInfo.Add(IssueService.Enum.EUserDataName.CommodityData,commodityData);
					IssueService.IssueMemoryData.GetInstance().HtUserDataInfo.Add(SYSCommon.CommonMemoryData.GetInstance().CurUserID,userDataVO);
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// 获得商品数据集合
		/// </summary>
		/// <returns></returns>
		public static Dictionary<string,IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO> GetCommodityCollection()
		{
			return GetCommodityCollection(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
		}

		/// <summary>
		/// 获得指定客户商品数据集合
		/// </summary>
		/// <returns></returns>
		public static Dictionary<string,IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO> GetCommodityCollection(string userID)
		{
			// A null or empty ID, or an unknown user, yields null; a known user with no commodity
			// data yields an empty dictionary instead.
			if(string.IsNullOrEmpty(userID))
			{
				return null;
			}

			if(!IssueService.IssueMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
			{
				return null;
			}
			IssueService.VO.UserDataVO userDataVO=(IssueService.VO.UserDataVO)IssueService.IssueMemoryData.GetInstance().HtUserDataInfo[userID];
			Dictionary<string,IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO> htCommodityCollection=new Dictionary<string,IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO>();

			if(userDataVO.HtDataInfo.ContainsKey(IssueService.Enum.EUserDataName.CommodityData))
			{
				// The stored object is cast outside any try block, so anything stored that is not
				// this dictionary type throws here.
				htCommodityCollection=(Dictionary<string,IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO>)userDataVO.HtDataInfo[IssueService.Enum.EUserDataName.CommodityData];
			}


			return htCommodityCollection;
		}
		
	}
}

/*
 * Keeps one commodity-info object per user in a shared in-memory table, keyed first by user ID and
 * then by the CommodityInfo slot of that user's data object. The add method writes under the
 * current user ID from CommonMemoryData, creating the user's entry on first use and otherwise
 * overwriting the slot. The readers look up either the current user or a given ID, so a stored
 * value is seen only by lookups using that same ID.
 */
using System;
using QuoteService.Enum;
using SYSCommon;
using QuoteService.VO;
using QuoteProtocol;
namespace QuoteService.Handle
{
    public class CommodityCollectionHandle
    {
        /// <summary>
        /// 将指定的商品数据添加到商品数据集合中
        /// </summary>
        /// <param name="commodityData">商品信息数组</param>
        public static void CommodityCollectionAdd(object commodityData)
        {
            // Null is rejected up front, so this method never stores null in the slot.
            if (commodityData == null)
            {
                throw new ArgumentNullException("将指定的商品数据添加到商品数据集合中出错，错误原因：参数CommodityInfo为null！！！");
            }
            // For a user who already has an entry, the existing UserDataVO is updated in place and
            // a later call replaces the earlier value.
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                UserDataVO vo = (UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (vo.HtDataInfo.ContainsKey(EUserDataName.CommodityInfo))
                {
                    vo.HtDataInfo[EUserDataName.CommodityInfo] = commodityData;
                    return;
                }
                else
                {
                    vo.HtDataInfo.Add(EUserDataName.CommodityInfo, commodityData);
                    return;
                }
            }
            else
            {
                // On a user's first store, a new UserDataVO holding only the commodity slot is
                // registered under the current user ID.
                UserDataVO vo = new UserDataVO();
                vo.HtDataInfo.Add(EUserDataName.CommodityInfo, commodityData);
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, vo);
            }
        }

        /// <summary>
        /// 得到商品信息的数据集合
        /// </summary>
        public static object GetCommodityCollection()
        {
            return GetCommodityCollection(CommonMemoryData.GetInstance().CurUserID);
        }
        /// <summary>
        /// 得到商品信息的数据集合
        /// </summary>
        /// <returns>商品信息集合</returns>
        public static object GetCommodityCollection(string userID)
        {
            // The parameterless overload passes CurUserID here, so a null or empty current user
            // throws instead of returning null.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // The table lookup goes by the given user ID. It returns null when that user has
            // never stored any data.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO vo = (UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[userID];
            object value = null;
            // A user may have an entry with other slots but no commodity slot, and then null is
            // returned.
            if (vo.HtDataInfo.ContainsKey(EUserDataName.CommodityInfo))
            {
                value = vo.HtDataInfo[EUserDataName.CommodityInfo];
            }
            return value;
        }
    }
}

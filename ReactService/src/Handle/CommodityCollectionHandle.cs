/*
 * Keeps one CommodityInfo entry per user in the HtUserDataInfo table of ReactMemoryData. The add
 * method writes under the current user ID from CommonMemoryData. It creates the UserDataVO when
 * the user has none and otherwise overwrites the earlier value. The two getters read the entry
 * back for the current or a given user, and return null if the user or the entry is absent.
 */
using System;



namespace ReactService.Handle
{
    public class CommodityCollectionHandle
    {
        /// <summary>
        /// 将指定的商品数据添加到商品数据集合中
        /// </summary>
        /// <param name="commodityData">商品数据集合</param>
        public static void CommodityCollectionAdd(Object commodityData)
        {
            if (commodityData == null)
            {
                throw new System.ArgumentNullException("将指定的商品数据添加到商品数据集合中出错，错误原因：参数CommodityInfo为null！！！");
            }

            VO.UserDataVO userData;

            
            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(SYSCommon.CommonMemoryData.GetInstance().CurUserID))//判断内存中是否已保存了该交易员信息的数据
            {
                userData = (VO.UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[SYSCommon.CommonMemoryData.GetInstance().CurUserID];

                if ((userData.HtDataInfo.ContainsKey(Enum.EUserDataName.CommodityInfo)))
                {
                    // Replacing keeps a single commodity object per user; the previous one is
                    // dropped.
                    userData.HtDataInfo[Enum.EUserDataName.CommodityInfo] = commodityData;
                }
                else
                {
                    userData.HtDataInfo.Add(Enum.EUserDataName.CommodityInfo, commodityData);
                }

                
            }
            else
            {
                // No data is held for this user yet, so a new UserDataVO is created carrying only
                // the commodity entry.
                userData = new VO.UserDataVO();
                userData.HtDataInfo.Add(Enum.EUserDataName.CommodityInfo, commodityData);
                ReactService.ReactMemoryData.GetInstance().HtUserDataInfo.Add(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userData);
            }
            
        }

        
        public static Object GetCommodityCollection()
        {
            // Uses the current user ID, so an empty current ID throws ArgumentNullException from
            // the overload.
            return GetCommodityCollection(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获取指定交易员的商品数据集合
        /// </summary>
        /// <param name="userID">指定的交易员ID</param>
        /// <returns>(Zenvovel.VO.ReactResultCollectionVO.CommodityBreedInfoListVO)</returns>
        public static Object GetCommodityCollection(string userID)
        {
            if (String.IsNullOrEmpty(userID))
            {
                // A null or empty ID throws, with an empty message, rather than returning null.
                throw new System.ArgumentNullException("");
            }


            if (!ReactService.ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))//判断内存中是否保存了交易员数据
            {
                return null;
            }

            VO.UserDataVO userData = (VO.UserDataVO)ReactService.ReactMemoryData.GetInstance().HtUserDataInfo[userID];

            Object commodityData = null;

            // A user with data but no commodity entry also yields null.
            if (userData.HtDataInfo.ContainsKey(Enum.EUserDataName.CommodityInfo))
            {
                commodityData = userData.HtDataInfo[Enum.EUserDataName.CommodityInfo];
            }
            return commodityData;
        }

      
    }
}

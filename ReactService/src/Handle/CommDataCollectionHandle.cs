/*
 * Stores and reads the commodity data object kept for each user in the shared ReactMemoryData user
 * table. Writes always go to the user that CommonMemoryData reports as current, but reads can name
 * any user ID. Each user's UserDataVO holds the object under the EUserDataName.CommodityData key,
 * and callers get it back as an untyped object that they cast themselves.
 */
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using System;

namespace ReactService.Handle
{
    public class CommDataCollectionHandle
    {
        /// <summary>
        /// 将品种数据存入当前用户数据集合
        /// </summary>
        /// <param name="commData">品种数据</param>
        public static void CommDataCollectionAdd(object commData)
        {
            // A null argument is rejected before the table is touched, so this method never stores
            // null in the CommodityData slot.
            if (commData == null)
            {
                throw new ArgumentNullException("将指定的行情数据添加到数据集合中出错，错误原因：参数commodityData为null！！！");
            }
            // If the current user already has an entry, only its CommodityData slot is replaced
            // and any other data in that UserDataVO is kept. Otherwise a new UserDataVO holding
            // just this object is created and registered under the current user ID.
            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(SYSCommon.CommonMemoryData.GetInstance().CurUserID))
            {
                VO.UserDataVO curUserData = (VO.UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[SYSCommon.CommonMemoryData.GetInstance().CurUserID];
                if (curUserData.HtDataInfo.ContainsKey(Enum.EUserDataName.CommodityData))
                {
                    curUserData.HtDataInfo[Enum.EUserDataName.CommodityData] = commData;
                }
                else
                {
                    curUserData.HtDataInfo.Add(Enum.EUserDataName.CommodityData, commData);
                }
            }
            else
            {
                VO.UserDataVO newUserData = new VO.UserDataVO();
                newUserData.HtDataInfo.Add(Enum.EUserDataName.CommodityData, commData);
                ReactMemoryData.GetInstance().HtUserDataInfo.Add(SYSCommon.CommonMemoryData.GetInstance().CurUserID, newUserData);
            }
        }
        /// <summary>
        /// 获取当前用户品种数据集合
        /// </summary>
        /// <returns>Object[]</returns>
        public static object GetCommDataCollection()
        {
            return GetCommDataCollection(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }
        /// <summary>
        /// 获取指定用户品种数据集合
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <returns>Object[]</returns>
        public static object GetCommDataCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // An unknown user returns null instead of throwing. A known user with no commodity
            // data also returns null, so a null result can mean either case.
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            VO.UserDataVO curUserData = (VO.UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[userID];
            object commData = null;
            if (curUserData.HtDataInfo.ContainsKey(Enum.EUserDataName.CommodityData))
            {
                commData = curUserData.HtDataInfo[Enum.EUserDataName.CommodityData];
            }
            return commData;
        }
    }

}

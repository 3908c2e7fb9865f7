/*
 * Keeps the firm holding-sum object for each user in the shared ReactMemoryData user table. Writes
 * always go to the current user's UserDataVO, while reads can target the current user or any given
 * user ID. Entries live in each UserDataVO's HtDataInfo under the EUserDataName.FirmHoldSum enum
 * value, so the add and the get must use that same key.
 */
using System;
using SYSCommon;
using ReactService.VO;

namespace ReactService.Handle
{
    /// <summary>
    /// 会员持仓数据集操作类
    /// </summary>
    public class FirmHoldSumCollectionHandle
    {
        /// <summary>
        /// 将指定的会员持仓数据添加到数据集合中
        /// </summary>
        /// <param name="firmHoldSumData">会员持仓数据对象</param>
        public static void FirmHoldSumCollectionAdd(object firmHoldSumData)
        {
            // A null value is rejected before the table is touched, so this method never stores
            // null under the key.
            if (firmHoldSumData == null)
            {
                throw new ArgumentNullException("将指定的会员资金数据添加到数据集合中出错，错误原因：参数firmHoldSumData为null！！！");
            }
            UserDataVO userDataVO;
            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                // An existing entry is overwritten rather than added again, so a repeated call
                // simply replaces the previous object.
                userDataVO = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (userDataVO.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.FirmHoldSum))
                {
                    userDataVO.HtDataInfo[ReactService.Enum.EUserDataName.FirmHoldSum] = firmHoldSumData;
                }
                else
                {
                    userDataVO.HtDataInfo.Add(ReactService.Enum.EUserDataName.FirmHoldSum, firmHoldSumData);
                }
            }
            else
            {
                // This is the first data for this user, so a fresh UserDataVO holding only this
                // entry is registered under the current user ID.
                UserDataVO tempUserDataVO = new UserDataVO();
                tempUserDataVO.HtDataInfo.Add(ReactService.Enum.EUserDataName.FirmHoldSum, firmHoldSumData);
                ReactMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, tempUserDataVO);
            }
        }

        /// <summary>
        /// 获取当前用户持仓数据集合
        /// </summary>
        /// <returns>返回要获取的会员持仓集合对象</returns>
        public static object GetFirmHoldSumCollection()
        {
            return GetFirmHoldSumCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获取指定用户的会员持仓集合
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>返回要获取的会员持仓集合对象</returns>
        public static object GetFirmHoldSumCollection(string userID)
        {
            // A null or empty ID throws with an empty message instead of being looked up.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // An unknown user returns null, and so does a known user without this entry, so
            // callers must treat null as no data yet.
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO userDataVO = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[userID];
            object firmHoldSumData = null;
            if (userDataVO.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.FirmHoldSum))
            {
                firmHoldSumData = userDataVO.HtDataInfo[ReactService.Enum.EUserDataName.FirmHoldSum];
            }
            return firmHoldSumData;
        }
    }
}

/*
 * Caches and reads back one member-fund data object per user in the shared in-memory store.
 * QuoteMemoryData keeps a Hashtable from user ID to UserDataVO, and each UserDataVO keeps its own
 * Hashtable of named entries. This class touches only the FirmHoldSum entry, so other entries of
 * the same user stay intact. Writes always go to the current user from CommonMemoryData, while
 * reads may name any user; the parameterless read forwards the current user ID.
 */
using System;
using SYSCommon;

namespace QuoteService.Handle
{
    public class FirmHoldSumCollectionHandle
    {
        #region 添加指定用户的会员资金数据
        /// <summary>
        /// 添加用户的会员资金数据
        /// </summary>
        /// <param name="firmHoldSumData">会员资金数据</param>
        public static void FirmHoldSumCollectionAdd(object firmHoldSumData)
        {
            // Null is refused here, so this method never stores a null entry.
            if (null == firmHoldSumData)
            {
                throw new ArgumentNullException("将指定的会员资金数据添加到数据集合中出错，错误原因：参数firmHoldSumData为null！！！");
            }

            // If the user already has a UserDataVO, the entry is overwritten or added. The
            // ContainsKey branch exists because Hashtable.Add throws on a duplicate key. A null
            // CurUserID makes this Hashtable lookup throw ArgumentNullException.
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                QuoteService.VO.UserDataVO userData = (QuoteService.VO.UserDataVO)
                    QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.FirmHoldSum))
                {
                    userData.HtDataInfo[QuoteService.Enum.EUserDataName.FirmHoldSum] = firmHoldSumData;
                }
                else
                {
                    userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.FirmHoldSum, firmHoldSumData);
                }
            }
            else
            {
                // For a user's first data, a fresh UserDataVO is registered with only this entry;
                // its UserID and other fields keep their defaults.
                QuoteService.VO.UserDataVO userData = new QuoteService.VO.UserDataVO();
                userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.FirmHoldSum, firmHoldSumData);
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, userData);
            }
        }
        #endregion
        #region 获取指定用户的会员资金数据
        /// <summary>
        /// 获取指定用户的会员资金数据
        /// </summary>
        /// <returns>会员资金数据</returns>
        public static object GetFirmHoldSumCollection()
        {
            return GetFirmHoldSumCollection(CommonMemoryData.GetInstance().CurUserID);
        }
        /// <summary>
        /// 获取当前用户的会员资金数据
        /// </summary>
        /// <param name="userID">用户代码</param>
        /// <returns>会员资金数据</returns>
        public static object GetFirmHoldSumCollection(string userID)
        {
            // Null or empty IDs throw before the cache is touched.
            if (String.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }

            // The cache lookup uses the given user ID.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                // An unknown user gives null, the same as a known user without a FirmHoldSum
                // entry, so callers cannot tell the two apart.
                return null;
            }
            QuoteService.VO.UserDataVO userData = (QuoteService.VO.UserDataVO)
                QuoteMemoryData.GetInstance().HtUserDataInfo[userID];
            object firmHoldSumData = null;
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.FirmHoldSum))
            {
                firmHoldSumData = userData.HtDataInfo[QuoteService.Enum.EUserDataName.FirmHoldSum];
            }
            return firmHoldSumData;
        }
        #endregion
    }
}

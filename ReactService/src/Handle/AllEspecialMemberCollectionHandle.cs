/*
 * Stores and reads one per-user entry, AllEspecialList, in the HtUserDataInfo table of the
 * ReactMemoryData singleton. The add method writes under the current user ID taken from
 * CommonMemoryData. It creates the user's UserDataVO on first use and otherwise replaces any
 * earlier value. The getters read the entry back for the current user or for a given user ID, and
 * return null when either the user or the entry is missing.
 */
using System;

namespace ReactService.Handle
{
    public class AllEspecialMemberCollectionHandle
    {
        /// <summary>
        /// 添加交易对手数据
        /// </summary>
        /// <param name="allEspecialMember"></param>
        public static void AllEspecialMemberCollectionAdd(Object allEspecialMember)
        {
            if (allEspecialMember == null)
            {
                throw new System.ArgumentNullException("添加所有交易对手信息出错：原因为allEspecialMember为空！");
            }

            VO.UserDataVO userData;

            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(SYSCommon.CommonMemoryData.GetInstance().CurUserID))
            {
                userData = (VO.UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[SYSCommon.CommonMemoryData.GetInstance().CurUserID];

                if (userData.HtDataInfo.ContainsKey(Enum.EUserDataName.AllEspecialList))
                {
                    // An existing value is overwritten and not merged, so each call keeps only the
                    // latest object.
                    userData.HtDataInfo[Enum.EUserDataName.AllEspecialList] = allEspecialMember;
                }
                else
                {
                    userData.HtDataInfo.Add(Enum.EUserDataName.AllEspecialList, allEspecialMember);
                }
            }
            else
            {
                // First data for this user: a new UserDataVO holding only this entry is registered
                // under the current user ID.
                userData = new VO.UserDataVO();
                userData.HtDataInfo.Add(Enum.EUserDataName.AllEspecialList, allEspecialMember);
                ReactMemoryData.GetInstance().HtUserDataInfo.Add(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userData);
            }
        }

        /// <summary>
        /// 获取交易对手集合
        /// </summary>
        /// <returns></returns>
        public static Object GetAllEspecialMemberCollection()
        {
            // Delegates with the current user ID, so an empty current ID also throws here.
            return GetAllEspecialMemberCollection(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获取交易对手集合
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static Object GetAllEspecialMemberCollection(string userID)
        {
            if (String.IsNullOrEmpty(userID))
            {
                // A null or empty ID throws, with an empty message, instead of returning null.
                throw new System.ArgumentNullException("");
            }


            if (!ReactService.ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                // An unknown user gives null, the same result as a known user without this entry.
                return null;
            }

            VO.UserDataVO userData = (VO.UserDataVO)ReactService.ReactMemoryData.GetInstance().HtUserDataInfo[userID];

            Object allEspecialMemberData = null;

            if (userData.HtDataInfo.ContainsKey(Enum.EUserDataName.AllEspecialList))
            {
                allEspecialMemberData = userData.HtDataInfo[Enum.EUserDataName.AllEspecialList];
            }
            return allEspecialMemberData;
        }
    }
}

/*
 * Keeps one member conditional-quote object for each user inside ReactMemoryData's HtUserDataInfo
 * table, under the EUserDataName.CommDataMember slot of that user's UserDataVO. The add method
 * writes for the user CommonMemoryData reports as current, and creates the UserDataVO on first
 * use. The getters read that slot back for the current user or a named one. A write replaces the
 * stored object instead of merging into it, so the last call wins.
 */
using System;

using ReactService.VO;
using ReactService.Enum;

namespace ReactService.Handle
{
    /// <summary>
    /// 会员条件报价内存类
    /// </summary>
    public class MemberCommDataColletionHandle
    {
        #region 将指定的会员条件报价数据添加到内存数据集合中

        /// <summary>
        /// 将指定的会员条件报价数据添加到内存数据集合中
        /// </summary>
        /// <param name="commDataMember">会员条件报价数据</param>
        public static void CommDataMemberCollectionAdd(object commDataMember)
        {
            // A null value is rejected before any table is touched, so a failed call leaves the
            // stored data unchanged.
            if (commDataMember == null)
            {
                throw new ArgumentNullException("将指定的会员行情数据添加到数据集合中出错，错误原因：参数commDataMember为null！！！");
            }

            UserDataVO userData;
            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(SYSCommon.CommonMemoryData.GetInstance().CurUserID))
            {
                userData = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[SYSCommon.CommonMemoryData.GetInstance().CurUserID];
                // For a known user the slot is overwritten if present and added otherwise. Add
                // would throw on an existing key, hence the check.
                if (userData.HtDataInfo.ContainsKey(EUserDataName.CommDataMember))
                {
                    userData.HtDataInfo[EUserDataName.CommDataMember] = commDataMember;
                }
                else
                {                    
                    userData.HtDataInfo.Add(EUserDataName.CommDataMember, commDataMember);
                }
            }
            else
            {
                // On the first write for this user, a fresh UserDataVO is created with the slot
                // filled and registered under the current user ID.
                UserDataVO userDataNew = new UserDataVO();
                userDataNew.HtDataInfo.Add(EUserDataName.CommDataMember, commDataMember);

                ReactMemoryData.GetInstance().HtUserDataInfo.Add(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userDataNew);
            }
        }
        #endregion

        #region 获取当前用户的会员条件报价集合

        /// <summary>
        /// 获取当前用户的会员条件报价集合
        /// </summary>
        public static object GetCommDataMemberCollection()
        {
            // Delegates with the current user ID, so an empty current ID raises the same
            // ArgumentNullException as the overload.
            return MemberCommDataColletionHandle.GetCommDataMemberCollection(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获取指定用户的会员条件报价集合
        /// </summary>
        /// <param name="userID">用户ID</param>
        public static object GetCommDataMemberCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException();
            }

            // An unknown user yields null instead of an exception. A known user without the slot
            // also yields null, through result.
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }

            UserDataVO userDataNew = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[userID];

            object result = null;
            if (userDataNew.HtDataInfo.ContainsKey(EUserDataName.CommDataMember))
            {
                result = userDataNew.HtDataInfo[EUserDataName.CommDataMember];
            }

            return result;
        }
        #endregion
    }
}

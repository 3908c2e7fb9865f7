/*
 * Caches and reads back one member quote data object per user, in the same per-user UserDataVO
 * that other handles write to. Entries live under the CommDataMember key of the user's HtDataInfo
 * table, so storing this value leaves that user's other named entries alone. Adding always targets
 * CommonMemoryData's current user. Reading can target any user, and the parameterless overload
 * passes the current user ID.
 */
using System;
using SYSCommon;

namespace QuoteService.Handle
{
    public class MemberCommDataColletionHandle
    {
        #region 添加指定用户的会员行情数据
        /// <summary>
        /// 添加用户的会员行情数据
        /// </summary>
        /// <param name="commDataMember">会员行情数据</param>
        public static void CommDataMemberCollectionAdd(object commDataMember)
        {
            // Null data is rejected before any lookup, so this method never puts a null value into
            // the table.
            if (null == commDataMember)
            {
                throw new ArgumentNullException("将指定的会员行情数据添加到数据集合中出错，错误原因：参数commDataMember为null！！！");
            }

            // Upsert on an existing user: the indexer replaces an old value, and Add is used only
            // when the key is absent, because Add throws on a duplicate. A null current user ID
            // makes the lookup throw.
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                QuoteService.VO.UserDataVO userData = (QuoteService.VO.UserDataVO)
                    QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.CommDataMember))
                {
                    userData.HtDataInfo[QuoteService.Enum.EUserDataName.CommDataMember] = commDataMember;
                }
                else
                {
                    userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.CommDataMember, commDataMember);
                }
            }
            else
            {
                // For a user with no cached data yet, a new UserDataVO is created holding just
                // this entry and is stored under the current user ID.
                QuoteService.VO.UserDataVO userData = new QuoteService.VO.UserDataVO();
                userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.CommDataMember, commDataMember);
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, userData);
            }
        }
        #endregion
        #region 获取指定用户的会员行情数据
        /// <summary>
        /// 获取指定用户的会员行情数据
        /// </summary>
        /// <returns>会员行情数据</returns>
        public static object GetCommDataMemberCollection()
        {
            return GetCommDataMemberCollection(CommonMemoryData.GetInstance().CurUserID);
        }
        /// <summary>
        /// 获取当前用户的会员行情数据
        /// </summary>
        /// <param name="userID">用户代码</param>
        /// <returns>会员行情数据</returns>
        public static object GetCommDataMemberCollection(string userID)
        {
            if (String.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }

            // The cache lookup uses the given userID.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                // A missing user and a missing CommDataMember entry both come back as null.
                return null;
            }
            QuoteService.VO.UserDataVO userData = (QuoteService.VO.UserDataVO)
                QuoteMemoryData.GetInstance().HtUserDataInfo[userID];
            object commDataMember = null;
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.CommDataMember))
            {
                commDataMember = userData.HtDataInfo[QuoteService.Enum.EUserDataName.CommDataMember];
            }
            return commDataMember;
        }
        #endregion
    }
}

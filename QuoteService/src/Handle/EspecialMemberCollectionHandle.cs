/*
 * Stores and reads back one object per user under the EspecialMember key of the shared in-memory
 * user data table, which is keyed by user ID. The add method always writes for the user currently
 * logged in, read from CommonMemoryData at call time. It creates that user's UserDataVO on first
 * use and otherwise overwrites any earlier value. The getters return null, rather than throwing,
 * when either the user entry or the key is absent. No locking is done here, so callers on
 * different threads share the same table.
 */
using System;
using SYSCommon;
using QuoteService.VO;
using QuoteService.Enum;

namespace QuoteService.Handle
{
    /// <summary>
    /// 交易对手信息
    /// </summary>
    public class EspecialMemberCollectionHandle
    {
        #region 方法列表
        #region  获取、设置交易对手信息
        /// <summary>
        /// 添加交易对手信息
        /// </summary>
        public static void EspecialMemberCollectionAdd(object especialMember)
        {
            if (especialMember == null)
            {
                throw new ArgumentNullException("添加交易对手信息出错：原因为especialMember为空！");
            }

            UserDataVO userDataVO;

            // The user ID is read again for each access, so a call made while the current user
            // changes can check one user's entry and write to another's.
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(
                SYSCommon.CommonMemoryData.GetInstance().CurUserID))
            {
                userDataVO = (UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[
                    SYSCommon.CommonMemoryData.GetInstance().CurUserID];

                if (userDataVO.HtDataInfo.ContainsKey(EUserDataName.EspecialMember))
                {
                    // Assigning through the indexer replaces the earlier object, so repeated adds
                    // keep only the latest value.
                    userDataVO.HtDataInfo[EUserDataName.EspecialMember] = especialMember;
                }
                else
                {
                    userDataVO.HtDataInfo.Add(EUserDataName.EspecialMember, especialMember);
                }
            }
            else
            {
                // This relies on the UserDataVO constructor providing a usable HtDataInfo table,
                // because it is written to straight away.
                UserDataVO temp = new UserDataVO();
                temp.HtDataInfo.Add(EUserDataName.EspecialMember, especialMember);

                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(
                    SYSCommon.CommonMemoryData.GetInstance().CurUserID, temp);
            }
        }

        /// <summary>
        /// 获取当前用户的交易对手信息vo
        /// </summary>
        public static object GetEspecialMemberCollection()
        {
            // This delegates with the current user's ID, so it returns null when that user has no
            // stored data yet.
            return GetEspecialMemberCollection(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获取指定用户的交易对手信息
        /// </summary>
        public static object GetEspecialMemberCollection(string userID)
        {
            // A null or empty ID is rejected before any lookup is made.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }

            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                // An unknown user gives null rather than an exception, so callers must check for
                // null.
                return null;
            }

            // The cast assumes that every value in HtUserDataInfo is a UserDataVO, as the add
            // method stores.
            UserDataVO userDataVO = (UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[userID];

            // This stays null when the user exists but no EspecialMember entry was ever added.
            object resultVO = null;

            if (userDataVO.HtDataInfo.ContainsKey(EUserDataName.EspecialMember))
            {
                resultVO = userDataVO.HtDataInfo[EUserDataName.EspecialMember];
            }

            return resultVO;
        }
        #endregion 获取、设置交易对手信息
        #endregion 方法列表
    }
}

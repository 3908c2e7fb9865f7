/*
 * Stores and reads the counterparty data kept per user in the shared ReactMemoryData table, keyed
 * first by user ID and then by EUserDataName.EspecialMember. Writes always target the current user
 * taken from CommonMemoryData, and create that user's UserDataVO on first use. Reads can name any
 * user ID. The value is held as an untyped object, so callers cast it back themselves.
 */
using System;

using Common=SYSCommon.CommonMemoryData;

using ReactService.Enum;
using ReactService.VO;

namespace ReactService.Handle
{
    /// <summary>
    /// 交易对手资料集合
    /// </summary>
    public class EspecialMemberCollectionHandle
    {
        /// <summary>
        /// 添加交易对手信息
        /// </summary>
        /// <param name="especialMember"></param>
        public static void EspecialMemberCollectionAdd(object especialMember)
        {
            // Null is rejected here, so within this class a stored entry is never null, and a null
            // result from the getters means nothing was stored.
            if (especialMember == null)
            {
                throw new ArgumentNullException("添加交易对手信息出错：原因为especialMember为空！");
            }

            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(Common.GetInstance().CurUserID))
            {
                UserDataVO userInfoVO = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[Common.GetInstance().CurUserID];

                // Overwrite an existing entry and leave any other data kinds the user already has;
                // Add is used only when the key is absent.
                if (userInfoVO.HtDataInfo.ContainsKey(EUserDataName.EspecialMember))
                {
                    userInfoVO.HtDataInfo[EUserDataName.EspecialMember] = especialMember;
                }
                else
                {
                    userInfoVO.HtDataInfo.Add(EUserDataName.EspecialMember, especialMember);
                }
            }
            else
            {
                // First data for this user: a new UserDataVO is created and registered, and later
                // adds of other kinds, such as firm funds, join the same object.
                UserDataVO userInfoVO = new UserDataVO();

                userInfoVO.HtDataInfo.Add(EUserDataName.EspecialMember, especialMember);

                ReactMemoryData.GetInstance().HtUserDataInfo.Add(Common.GetInstance().CurUserID, userInfoVO);
            }
        }

        /// <summary>
        /// 取得交易对手资料
        /// </summary>
        /// <returns></returns>
        public static object GetEspecialMemberCollection()
        {
            return GetEspecialMemberCollection(Common.GetInstance().CurUserID);
        }

        /// <summary>
        ///根据用户id加载交易对手资料
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static object GetEspecialMemberCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // An unknown user returns null, and so does a known user with no counterparty entry.
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO userDataVO = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[userID];

            object especialMember = null;
            if (userDataVO.HtDataInfo.ContainsKey(EUserDataName.EspecialMember))
            {
                especialMember = userDataVO.HtDataInfo[EUserDataName.EspecialMember];
            }

            return especialMember;
        }
    }

}

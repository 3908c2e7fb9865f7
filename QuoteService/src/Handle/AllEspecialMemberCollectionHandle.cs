/*
 * Stores and reads one per-user object, the AllEspecialList entry, in the shared user-data table
 * held by the QuoteMemoryData singleton. Writes always go to the current user from
 * CommonMemoryData, while reads can name any user ID or fall back to the current one. The table
 * maps a user ID to a UserDataVO whose HtDataInfo keys untyped objects by EUserDataName, so
 * callers must cast what they read back.
 */
namespace QuoteService.Handle
{
    using QuoteService.Enum;
    using QuoteService.VO;
    using SYSCommon;
    using System;

    public class AllEspecialMemberCollectionHandle
    {
        public static void AllEspecialMemberCollectionAdd(object allEspecialMember)
        {
            if (allEspecialMember == null)
            {
                throw new ArgumentNullException("添加所有交易对手信息出错：原因为allEspecialMember为空！");
            }
            // For a user who already has a UserDataVO, only the AllEspecialList slot is set,
            // replacing any earlier value so repeated calls never fail on a duplicate key.
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                UserDataVO vo = (UserDataVO) QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (vo.HtDataInfo.ContainsKey(EUserDataName.AllEspecialList))
                {
                    vo.HtDataInfo[ EUserDataName.AllEspecialList] = allEspecialMember;
                }
                else
                {
                    vo.HtDataInfo.Add(EUserDataName.AllEspecialList, allEspecialMember);
                }
            }
            else
            {
                // On the first write for this user, a new UserDataVO holding just this entry is
                // registered under the current user ID.
                UserDataVO vo2 = new UserDataVO();
                vo2.HtDataInfo.Add(EUserDataName.AllEspecialList, allEspecialMember);
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, vo2);
            }
        }

        public static object GetAllEspecialMemberCollection()
        {
            return GetAllEspecialMemberCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        public static object GetAllEspecialMemberCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // An unknown user yields null, the same result as a known user whose slot was never
            // filled.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO vo = (UserDataVO) QuoteMemoryData.GetInstance().HtUserDataInfo[userID];
            object obj2 = null;
            if (vo.HtDataInfo.ContainsKey(EUserDataName.AllEspecialList))
            {
                obj2 = vo.HtDataInfo[ EUserDataName.AllEspecialList];
            }
            return obj2;
        }
    }
}

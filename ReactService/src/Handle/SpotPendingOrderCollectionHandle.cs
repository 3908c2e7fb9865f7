/*
 * Stores and reads the current user's spot pending order object in the shared per-user table,
 * under the SpotPendingOrder key of each user's UserDataVO. The add method always writes for the
 * current user and builds a UserDataVO when that user has none yet. The getters return null when
 * nothing was stored.
 */
namespace ReactService.Handle
{
    using ReactService;
    using ReactService.VO;
    using System;

    public class SpotPendingOrderCollectionHandle
    {
        /// <summary>
        /// The parameter may be any non-null object; a second call overwrites the first value
        /// instead of adding to it.
        /// </summary>
        public static void EspecialMemberCollectionAdd(object especialMember)
        {
            if (especialMember == null)
            {
                throw new ArgumentNullException("添加现货即期挂单信息出错：原因为especialMember为空！");
            }
            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(SYSCommon.CommonMemoryData.GetInstance().CurUserID))
            {
                // The table entry is cast to UserDataVO, so any other type stored under this user
                // ID would make this line throw InvalidCastException.
                UserDataVO userDataVO = (UserDataVO) ReactMemoryData.GetInstance().HtUserDataInfo[SYSCommon.CommonMemoryData.GetInstance().CurUserID];
                if (userDataVO.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.SpotPendingOrder))
                {
                    userDataVO.HtDataInfo[ReactService.Enum.EUserDataName.SpotPendingOrder] = especialMember;
                }
                else
                {
                    userDataVO.HtDataInfo.Add(ReactService.Enum.EUserDataName.SpotPendingOrder, especialMember);
                }
            }
            else
            {
                UserDataVO userDataVO = new UserDataVO();
                userDataVO.HtDataInfo.Add(ReactService.Enum.EUserDataName.SpotPendingOrder, especialMember);
                ReactService.ReactMemoryData.GetInstance().HtUserDataInfo.Add(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userDataVO);
            }
        }

        public static object GetEspecialMemberCollection()
        {
            // Goes through the same checks as the overload below, so a null or empty current user
            // ID throws ArgumentNullException.
            return GetEspecialMemberCollection(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }

        public static object GetEspecialMemberCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO userDataTemp = (UserDataVO) ReactMemoryData.GetInstance().HtUserDataInfo[userID];
            object especialMember = null;
            if (userDataTemp.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.SpotPendingOrder))
            {
                especialMember = userDataTemp.HtDataInfo[ReactService.Enum.EUserDataName.SpotPendingOrder];
            }
            return especialMember;
        }
    }
}

/*
 * Keeps one firm-info object per user in ReactMemoryData's shared per-user table, stored under the
 * FirmInfoData key of that user's UserDataVO. The add method files the value under the current
 * user ID and creates the user's UserDataVO on first use. The getters read the value back. Writes
 * always go to the current user, while reads can name any user ID.
 */
namespace ReactService.Handle
{
    using ReactService;
    using ReactService.VO;
    using SYSCommon;
    using System;

    public class FirmInfoCollectionHandle
    {
        /// <summary>
        /// Replaces any earlier firm-info value for the current user rather than keeping both.
        /// </summary>
        public static void FirmInfoCollectionAdd(object firmInfoData)
        {
            if (firmInfoData == null)
            {
                throw new ArgumentNullException("将指定的账户数据添加到数据集合中出错，错误原因：参数firmInfoData为null！！！");
            }
            string curUserID = CommonMemoryData.GetInstance().CurUserID;
            // Hashtable rejects a null key, so a null current user ID throws ArgumentNullException
            // here.
            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(curUserID))
            {
                UserDataVO userDataVO = (UserDataVO) ReactMemoryData.GetInstance().HtUserDataInfo[curUserID];
                if (userDataVO.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.FirmInfoData))
                {
                    userDataVO.HtDataInfo[ReactService.Enum.EUserDataName.FirmInfoData] = firmInfoData;
                }
                else
                {
                    userDataVO.HtDataInfo.Add(ReactService.Enum.EUserDataName.FirmInfoData, firmInfoData);
                }
            }
            else
            {
                UserDataVO userDataVO = new UserDataVO();
                userDataVO.HtDataInfo.Add(ReactService.Enum.EUserDataName.FirmInfoData, firmInfoData);
                ReactMemoryData.GetInstance().HtUserDataInfo.Add(curUserID, userDataVO);
            }
        }

        public static object GetFirmInfoCollection()
        {
            return GetFirmInfoCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// Returns null both when the user has no entry and when the entry has no firm info, so
        /// callers cannot tell the two cases apart.
        /// </summary>
        public static object GetFirmInfoCollection(string userID)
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
            object firmInfoData = null;
            if (userDataTemp.HtDataInfo.ContainsKey(ReactService.Enum.EUserDataName.FirmInfoData))
            {
                firmInfoData = userDataTemp.HtDataInfo[ReactService.Enum.EUserDataName.FirmInfoData];
            }
            return firmInfoData;
        }
    }
}

/*
 * Saves and fetches the firm funds object for a user in the per-user table owned by the
 * QuoteMemoryData singleton. Each user ID maps to a UserDataVO, and this object lives in its
 * HtDataInfo under EUserDataName.FirmFundsData. Saving always uses the current user ID from
 * CommonMemoryData, and reading defaults to it. The stored value is an untyped object, so readers
 * cast it back themselves.
 */
namespace QuoteService.Handle
{
    using QuoteService.Enum;
    using QuoteService.VO;
    using SYSCommon;
    using System;

    public class FirmFundsCollectionHandle
    {
        public static void FirmFundsCollectionAdd(object firmInfoData)
        {
            if (firmInfoData == null)
            {
                throw new ArgumentNullException("将指定的会员资金数据添加到数据集合中出错，错误原因：参数firmInfoData为null！！！");
            }
            // When the user already has data, only the FirmFundsData slot changes: it is replaced
            // if present, otherwise added, and other slots are left as they are.
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                UserDataVO vo = (UserDataVO) QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (vo.HtDataInfo.ContainsKey(EUserDataName.FirmFundsData))
                {
                    vo.HtDataInfo[ EUserDataName.FirmFundsData] = firmInfoData;
                }
                else
                {
                    vo.HtDataInfo.Add(EUserDataName.FirmFundsData, firmInfoData);
                }
            }
            else
            {
                // For a user seen for the first time, a fresh UserDataVO holding just this slot is
                // registered.
                UserDataVO vo2 = new UserDataVO();
                vo2.HtDataInfo.Add(EUserDataName.FirmFundsData, firmInfoData);
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, vo2);
            }
        }

        public static object GetFirmFundsCollection()
        {
            return GetFirmFundsCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        public static object GetFirmFundsCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // A user without an entry, or without this slot, gives null rather than an exception.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO vo = (UserDataVO) QuoteMemoryData.GetInstance().HtUserDataInfo[userID];
            object obj2 = null;
            if (vo.HtDataInfo.ContainsKey(EUserDataName.FirmFundsData))
            {
                obj2 = vo.HtDataInfo[ EUserDataName.FirmFundsData];
            }
            return obj2;
        }
    }
}

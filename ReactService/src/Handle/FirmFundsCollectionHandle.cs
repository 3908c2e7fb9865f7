/*
 * Keeps the current user's member funds data in the shared ReactMemoryData table under
 * EUserDataName.FirmFundsData, and reads it back for the current user or a named one. It follows
 * the same store-or-create path as the counterparty handle, so both kinds of data can sit in one
 * UserDataVO per user. The funds object is stored and returned untyped.
 */
using System;

using Common=SYSCommon.CommonMemoryData;

using ReactService.Enum;
using ReactService.VO;

namespace ReactService.Handle
{
    /// <summary>
    /// 会员资金处理实例
    /// </summary>
    public class FirmFundsCollectionHandle
    {
        /// <summary>
        /// 添加会员资金数据
        /// </summary>
        /// <param name="firmInfoData">会员资金</param>
        public static void FirmFundsCollectionAdd(object firmInfoData)
        {
            // Null is refused, so within this class a null return can only mean that no funds were
            // stored.
            if (firmInfoData == null)
            {
                throw new ArgumentNullException("将指定的会员资金数据添加到数据集合中出错，错误原因：参数firmInfoData为null！！！");
            }

            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(Common.GetInstance().CurUserID))
            {
                UserDataVO userDataVO = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[Common.GetInstance().CurUserID];

                // Repeat calls replace the entry, so only the latest funds object is kept per
                // user; the other data kinds in this VO stay untouched.
                if (userDataVO.HtDataInfo.ContainsKey(EUserDataName.FirmFundsData))
                {
                    userDataVO.HtDataInfo[EUserDataName.FirmFundsData] = firmInfoData;
                }
                else
                {
                    userDataVO.HtDataInfo.Add(EUserDataName.FirmFundsData, firmInfoData);
                }
            }
            else
            {
                UserDataVO userInfoVO = new UserDataVO();

                userInfoVO.HtDataInfo.Add(EUserDataName.FirmFundsData, firmInfoData);

                ReactMemoryData.GetInstance().HtUserDataInfo.Add(Common.GetInstance().CurUserID, userInfoVO);
            }
        }

        /// <summary>
        /// 得到会员资金集合
        /// </summary>
        /// <returns></returns>
        public static object GetFirmFundsCollection()
        {
            return GetFirmFundsCollection(Common.GetInstance().CurUserID);
        }

        /// <summary>
        /// 根据用户id取得会员资金
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns></returns>
        public static object GetFirmFundsCollection(string userID)
        {
            // A null or empty ID throws ArgumentNullException instead of returning null.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // A user who was never written to gives null, the same as a user whose record lacks
            // funds data.
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO userDataVO = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[userID];

            object firmFundsData = null;
            if (userDataVO.HtDataInfo.ContainsKey(EUserDataName.FirmFundsData))
            {
                firmFundsData = userDataVO.HtDataInfo[EUserDataName.FirmFundsData];
            }

            return firmFundsData;
        }

    }
}

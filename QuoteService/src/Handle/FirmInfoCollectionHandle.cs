/*
 * Keeps one account-information object per user inside QuoteMemoryData's shared user table, stored
 * in that user's UserDataVO under the FirmInfoData entry. The add method writes for
 * CommonMemoryData's current user and creates the UserDataVO when it is absent. The getters read
 * the entry back for the current user or a given user, and yield null when nothing is stored. The
 * entry is keyed by the enum value itself, whereas the hold and trade services key their entries
 * by the enum's ToString() text.
 */
using System;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
using SYSCommon;
using QuoteService;

namespace QuoteService.Handle
{
    /// <summary>
    /// 账户信息返回包
    /// </summary>
    public class FirmInfoCollectionHandle
    {
        /// <summary>
        /// 创建FirmInfoCollectionHandle的实例
        /// </summary>
        public FirmInfoCollectionHandle()
        {
        }

        /// <summary>
        /// 将指定的账户数据添加到数据集合中
        /// </summary>
        /// <param name="firmInfoData">账户数据</param>
        public static void FirmInfoCollectionAdd(object firmInfoData)
        {
            // Null is rejected before any lookup, so bad input leaves the user table untouched.
            if (firmInfoData == null)
                throw new ArgumentNullException("将指定的账户数据添加到数据集合中出错，错误原因：参数firmInfoData为null！！！");


            QuoteService.VO.UserDataVO userData;
            //判断内存中有无当前登录用户信息
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                //如果存在，直接取出当前用户信息，然后判断数据集合中有无账户信息，不存在则添加，存在则替换;
                userData = (QuoteService.VO.UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                // An existing entry is overwritten, so only the latest object passed in is held,
                // as the reference given.
                if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.FirmInfoData))
                {
                    userData.HtDataInfo[QuoteService.Enum.EUserDataName.FirmInfoData] = firmInfoData;
                }
                else
                {
                    userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.FirmInfoData, firmInfoData);
                }
            }
            else
            {
                //不存在，创建当前用户数据，添加到账户集合和当前用户数据
                userData = new QuoteService.VO.UserDataVO();
                //添加到账户集合
                userData.HtDataInfo.Add(QuoteService.Enum.EUserDataName.FirmInfoData, firmInfoData);
                //添加到当前用户数据
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, userData);
            }
        }

        /// <summary>
        /// 获取当前账户数据
        /// </summary>
        /// <returns>账户数据</returns>
        public static object GetFirmInfoCollection()
        {
            // Delegates with CommonMemoryData's current user ID, so an empty current ID throws
            // from the overload below.
            return FirmInfoCollectionHandle.GetFirmInfoCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 根据交易商账号获取账户数据
        /// </summary>
        /// <param name="userID">交易商账号</param>
        /// <returns>账号数据</returns>
        public static object GetFirmInfoCollection(string userID)
        {
            // A null or empty ID throws, unlike an ID that is simply absent from the table, which
            // yields null.
            if (string.IsNullOrEmpty(userID))
                throw new ArgumentNullException("");

            // An unknown user yields null without creating a UserDataVO; only the add method
            // creates one.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
                return null;

            QuoteService.VO.UserDataVO userData =
                (QuoteService.VO.UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[userID];

            // Stays null when the user exists but no account information has been added for them
            // yet.
            object firmInfoValue = null;
            if (userData.HtDataInfo.ContainsKey(QuoteService.Enum.EUserDataName.FirmInfoData))
            {
                firmInfoValue = userData.HtDataInfo[QuoteService.Enum.EUserDataName.FirmInfoData];
            }

            return firmInfoValue;
        }
    }
}

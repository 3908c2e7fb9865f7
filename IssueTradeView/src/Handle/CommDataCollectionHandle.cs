/*
 * Keeps one data object per user. CommDataCollectionAdd stores it under
 * EUserDataName.CommDataCollection in the current user's UserDataVO inside
 * IssueMemoryData.HtUserDataInfo, and the GetCommDataCollection overloads read it back for the
 * current user or a named one. Both sides depend on a UserDataVO already being registered for that
 * user; neither creates one.
 */
using IssueService;
using IssueService.Enum;
using IssueService.VO;
using SYSCommon;
using System;

namespace IssueTradeView.Handle
{
    public class CommDataCollectionHandle
    {
        /// <summary>
        /// 赋值时间的行情数据集合
        /// </summary>
        /// <param name="commData"></param>
        public static void CommDataCollectionAdd(object commData)
        {
            if (commData == null)
            {
                throw new ArgumentNullException("将指定的行情数据添加到商品数据集合中出错，错误原因：参数commodityData为null！！！");
            }
            // When the current user has no UserDataVO, the data is dropped without error, so a
            // later get returns null.
            if (IssueMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                UserDataVO curUserData = (UserDataVO)IssueMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                // An existing entry is overwritten, so each user holds only the latest collection.
                if (curUserData.HtDataInfo.ContainsKey(EUserDataName.CommDataCollection))
                {
                    curUserData.HtDataInfo[EUserDataName.CommDataCollection] = commData;
                }
                else
                {
                    curUserData.HtDataInfo.Add(EUserDataName.CommDataCollection, commData);
                }
            }
        }

        /// <summary>
        /// 获取行情数据集合
        /// </summary>
        /// <returns></returns>
        public static object GetCommDataCollection()
        {
            return GetCommDataCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获取产品数据集合
        /// </summary>
        public static object GetCommDataCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // An unknown user and a user with nothing stored both yield null, so callers cannot
            // tell the two cases apart.
            if (!IssueMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO curUserData = (UserDataVO)IssueMemoryData.GetInstance().HtUserDataInfo[userID];
            object commData = null;
            if (curUserData.HtDataInfo.ContainsKey(EUserDataName.CommDataCollection))
            {
                commData = curUserData.HtDataInfo[EUserDataName.CommDataCollection];
            }

            return commData;
        }
    }
}

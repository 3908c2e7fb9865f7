using System;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using QuoteService.VO;
using QuoteService.Enum;

using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteService.Handle
{
    /// <summary> 行情服务数据集合管理类 </summary>
    public class CommDataCollectionHandle
    {
        /// <summary> 将指定的行情数据添加到数据集合中 </summary>
        /// <param name="commData"></param>
        public static void CommDataCollectionAdd(object commData)
        {
            //参数为空
            if (commData == null)
            {
                throw new ArgumentNullException("将指定的行情数据添加到数据集合中出错，错误原因：参数commodityData为null！！！");
            }
            //用户行情数据
            UserDataVO userData;
            //存在
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                userData = (UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                // Keyed by the enum value itself, whereas the order service keys by its
                // ToString(), so the two keys never collide.
                if (userData.HtDataInfo.ContainsKey(EUserDataName.CommodityData))
                {
                    userData.HtDataInfo[EUserDataName.CommodityData] = commData;
                }
                else
                {
                    userData.HtDataInfo.Add(EUserDataName.CommodityData, commData);
                }
            }
            else//不存在
            {
                // Reached only when the window has not yet created the user's data (it does on
                // load, with the UserID); this one holds only commodity data, flags at defaults.
                UserDataVO temp = new UserDataVO();
                temp.HtDataInfo.Add(EUserDataName.CommodityData, commData);
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, temp);
            }
        }

        /// <summary> 获取行情数据（当前用户） </summary>
        /// <returns></returns>
        public static object GetCommDataCollection()
        {
            return GetCommDataCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary> 获取行情数据 </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static object GetCommDataCollection(string userID)
        {
            //参数为空的情况下
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException();
            }
            //如果不存在
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                // Null means that no data has been stored for the user. It is not an error.
                return null;
            }
            //将指定的key对应的VO取出
            UserDataVO userData = (UserDataVO)QuoteMemoryData.GetInstance().HtUserDataInfo[userID];
            object retObject = null;
            //如果指定的key存在
            if (userData.HtDataInfo.ContainsKey(EUserDataName.CommodityData))
            {
                retObject = userData.HtDataInfo[EUserDataName.CommodityData];
            }
            //返回集合
            return retObject;
        }
    }
}

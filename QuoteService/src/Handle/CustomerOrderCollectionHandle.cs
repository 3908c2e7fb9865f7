/*
 * Keeps the current user's customer order object in the shared per-user table of QuoteMemoryData
 * and reads it back for any user. The table maps a user ID to a UserDataVO, and the object sits in
 * that VO's HtDataInfo under EUserDataName.CustomerOrder as an untyped value. Writes always target
 * CommonMemoryData's current user. The parameterless getter delegates to the user-ID overload.
 */
namespace QuoteService.Handle
{
    using QuoteService.Enum;
    using QuoteService.VO;
    using SYSCommon;
    using System;

    public class CustomerOrderCollectionHandle
    {
        public static void CustomerOrderCollectionAdd(object customerOrderData)
        {
            if (customerOrderData == null)
            {
                throw new ArgumentNullException("将指定的客户持仓数据添加到数据集合中出错，错误原因：参数customerOrderData为null！！！");
            }
            // An existing UserDataVO keeps its other entries; only the CustomerOrder slot is
            // overwritten or added, so calling this again replaces the earlier object.
            if (QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                UserDataVO vo = (UserDataVO) QuoteMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (vo.HtDataInfo.ContainsKey(EUserDataName.CustomerOrder))
                {
                    vo.HtDataInfo[ EUserDataName.CustomerOrder] = customerOrderData;
                }
                else
                {
                    vo.HtDataInfo.Add(EUserDataName.CustomerOrder, customerOrderData);
                }
            }
            else
            {
                // No entry yet for this user, so a new UserDataVO is created with this single slot
                // and added to the table.
                UserDataVO vo2 = new UserDataVO();
                vo2.HtDataInfo.Add(EUserDataName.CustomerOrder, customerOrderData);
                QuoteMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, vo2);
            }
        }

        public static object GetCustomerOrderCollection()
        {
            return GetCustomerOrderCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        public static object GetCustomerOrderCollection(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }
            // Returns null when nothing has been stored for the user, whether the user or just the
            // CustomerOrder slot is missing.
            if (!QuoteMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }
            UserDataVO vo = (UserDataVO) QuoteMemoryData.GetInstance().HtUserDataInfo[userID];
            object obj2 = null;
            if (vo.HtDataInfo.ContainsKey(EUserDataName.CustomerOrder))
            {
                obj2 = vo.HtDataInfo[ EUserDataName.CustomerOrder];
            }
            return obj2;
        }
    }
}

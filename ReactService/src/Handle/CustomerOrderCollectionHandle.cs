/*
 * Keeps one customer-holdings object per user in the shared ReactMemoryData store, filed under the
 * CustomerOrder slot of that user's UserDataVO. The add method always writes for the user
 * currently logged in according to CommonMemoryData. The getters read either for that same user or
 * for any given user ID, so data added is visible to the parameterless getter until the current
 * user changes.
 */
using System;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.VO;
using SYSCommon.VO.CommonVO;
using SYSCommon;
using ReactService.Enum;

namespace ReactService.Handle
{
    /// <summary>
    /// 客户持仓数据更新句柄类
    /// </summary>
    public class CustomerOrderCollectionHandle
    {
        /// <summary>
        /// 向客户持仓信息数据集合中添加数据（前台业务用）
        /// </summary>
        /// <param name="customerOrderData">客户持仓查询数据</param>
        public static void CustomerOrderCollectionAdd(object customerOrderData)
        {
            if (null == customerOrderData)
            {
                throw new ArgumentNullException("将指定的客户持仓数据添加到数据集合中出错，错误原因：参数customerOrderData为null！！！");
            }

            // Each call replaces the stored object rather than merging with it. For user "A", the
            // first call creates a UserDataVO holding the object, and a second call overwrites
            // that slot with the newer object.
            if (ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(CommonMemoryData.GetInstance().CurUserID))
            {
                UserDataVO userDataVo = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[CommonMemoryData.GetInstance().CurUserID];
                if (userDataVo.HtDataInfo.ContainsKey(EUserDataName.CustomerOrder))
                {
                    userDataVo.HtDataInfo[EUserDataName.CustomerOrder] = customerOrderData;
                }
                else
                {
                    userDataVo.HtDataInfo.Add(EUserDataName.CustomerOrder, customerOrderData);
                }
            }
            else
            {
                // When the user has no entry yet, a new UserDataVO is built and registered holding
                // only this slot.
                UserDataVO userDataVo = new UserDataVO();
                userDataVo.HtDataInfo.Add(EUserDataName.CustomerOrder, customerOrderData);
                ReactMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, userDataVo);
            }
        }

        /// <summary>
        /// 获得当前已登录用户的客户持仓数据集合（UI模块用）
        /// </summary>
        public static object GetCustomerOrderCollection()
        {
            return GetCustomerOrderCollection(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获得指定用户ID的客户持仓数据集合（UI模块用）
        /// </summary>
        /// <param name="userID">用户ID</param>
        public static object GetCustomerOrderCollection(string userID)
        {
            // A null or empty userID is rejected before the store is touched.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentNullException("");
            }

            // A null return covers both an unknown user and a user whose record has no holdings
            // slot yet, so callers must check for null before casting the result.
            if (!ReactMemoryData.GetInstance().HtUserDataInfo.ContainsKey(userID))
            {
                return null;
            }

            UserDataVO userDataVo = (UserDataVO)ReactMemoryData.GetInstance().HtUserDataInfo[userID];
            object customerOrderInfo = null;
            if (userDataVo.HtDataInfo.ContainsKey(EUserDataName.CustomerOrder))
            {
                customerOrderInfo = userDataVo.HtDataInfo[EUserDataName.CustomerOrder];
            }

            return customerOrderInfo;
        }

    }
}

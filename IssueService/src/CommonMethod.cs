/*
 * Adds and strips a market prefix on identifiers. AddMarketID puts the shared MarketID in front of
 * an id, or "99" when no MarketID is set. RemoveMarketID strips only a leading "99".
 */
namespace IssueService
{
    /// <summary>
    /// 共用方法类
    /// </summary>
    public class CommonMethod
    {

        /// <summary>
        /// 加上交易商代码标识
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string AddMarketID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return id;
            }

            string ret = string.Empty;

            // MarketID is read from the CommonMemoryData singleton on every call. For id "1001",
            // an empty MarketID gives "991001" and MarketID "12" gives "121001".
            if (string.IsNullOrEmpty(SYSCommon.CommonMemoryData.GetInstance().MarketID))
            {
                ret = string.Format("99{0}", id);
            }
            else
            {
                ret = string.Format("{0}{1}", SYSCommon.CommonMemoryData.GetInstance().MarketID, id);
            }

            return ret;
        }

        /// <summary>
        /// 去掉交易商代码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RemoveMarketID(string id)
        {
            // Only the "99" default is removed: "991001" becomes "1001", while "121001" comes back
            // unchanged. Null and one-character ids are returned as they are.
            if (id != null && id.Length >= 2 && id.Substring(0, 2) == "99")
            {
                return id.Substring(2);
            }
            else
            {
                return id;
            }
        }

    }
}

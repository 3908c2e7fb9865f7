/*
 * Per-user state kept in DirectsellMemoryData.HtUserDataInfo: the user ID, a first-check flag, a
 * table of named data, the last trade serial number and whether the trade file is written.
 */
using System.Collections;

namespace DirectsellService.VO
{
    public class UserDataVO
    {
        /// <summary>
        /// Null until set; DirectsellTrade sets it to the current user ID when it creates the
        /// entry.
        /// </summary>
        private string userID;
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        /// <summary>
        /// A freshly created UserDataVO starts with this flag true.
        /// </summary>
        private bool isFirstCheckUser = true;
        /// <summary>
        /// 是否是第一次检查用户
        /// </summary>
        public bool IsFirstCheckUser
        {
            get { return isFirstCheckUser; }
            set { isFirstCheckUser = value; }
        }

        /// <summary>
        /// Keyed by EUserDataName names.
        /// </summary>
        private Hashtable htDataInfo = new Hashtable();
        /// <summary>
        /// 交易商数据信息
        /// </summary>
        public Hashtable HtDataInfo
        {
            get { return htDataInfo; }
            set { htDataInfo = value; }
        }

        /// <summary>
        /// Stays 0 for a new entry until a trade serial number is stored.
        /// </summary>
        private long lastTradeID;
        /// <summary>
        /// 上次成交流水号
        /// </summary>
        public long LastTradeID
        {
            get { return lastTradeID; }
            set { lastTradeID = value; }
        }

        private bool isWriteTradeFile = false;
        /// <summary>
        /// 默认不写成交文件
        /// </summary>
        public bool IsWriteTradeFile
        {
            get { return isWriteTradeFile; }
            set { isWriteTradeFile = value; }
        }
    }
}

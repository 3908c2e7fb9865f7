using System.Collections;

namespace TimebargainService.VO
{
    /// <summary>
    /// Per-user cached state that the query services read and update between calls.
    /// </summary>
    public class UserDataVO
    {
        private string userID;
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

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
        /// Keyed by EUserDataName names. The holding summary service stores a List of
        /// HoldSumResultCollectionVO under HoldSumData.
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
        
        /// <summary>
        /// "-1" is the starting update time, sent on the first query before any server time has
        /// been stored.
        /// </summary>
        private string orderUpdateTime = "-1";
        /// <summary>
        /// 获取委托查询的更新时间
        /// </summary>
        public string OrderUpdateTime
        {
            get { return orderUpdateTime; }
            set { orderUpdateTime = value; }
        }

        /// <summary>
        /// This is sent as the holding summary UpdateTime and replaced by the server's value after
        /// each successful response to a query for all commodities.
        /// </summary>
        private string holdSumUpdateTime = "-1";
        /// <summary>
        /// 获取持有汇总查询的更新时间
        /// </summary>
        public string HoldSumUpdateTime
        {
            get { return holdSumUpdateTime; }
            set { holdSumUpdateTime = value; }
        }

        private string holdDetailUpdateTime = "-1";
        /// <summary>
        /// 获取持有明细查询的更新时间
        /// </summary>
        public string HoldDetailUpdateTime
        {
            get { return holdDetailUpdateTime; }
            set { holdDetailUpdateTime = value; }
        }

        private string orderBufferPath;
        /// <summary>
        /// 本地存储委托路径
        /// </summary>
        public string OrderBufferPath
        {
            get { return orderBufferPath; }
            set { orderBufferPath = value; }
        }

        private long plCountType = 0;
        /// <summary>
        /// 亏盈计算类型
        /// </summary>
        public long PLCountType
        {
            get { return plCountType; }
            set { plCountType = value; }
        }
    }
}

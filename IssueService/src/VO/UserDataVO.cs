/*
 * Holds one user's cached session state: the identity, a name-keyed Hashtable of cached data
 * lists, and the counters, timestamps, flags and buffer file paths that track how far that cache
 * has been brought up to date. Values are plain get/set pairs with no checks, so any consistency
 * between them is up to the callers. Several trackers start at a sentinel rather than a real
 * value: the trade total at -1, the order and hold update times at the string "-1", and the
 * first-check flag at true.
 */
using System.Collections;
using UtilCommon;

namespace IssueService.VO
{
    /// <summary>
    /// 用户数据对象
    /// </summary>
    public class UserDataVO
    {
        #region 属性
        /// <summary>
        /// 首次检查用户，与同步数据同步
        /// </summary>
        public bool IsFirstCheckUser
        {
            get
            {
                return isFirstCheckUser;
            }
            set
            {
                // Starts true for a new instance; nothing in this class clears it.
                this.isFirstCheckUser = value;
            }
        }
        /// <summary>
        /// 哈希对象 key值对应数据对象名称，value为数据对象
        /// </summary>
        public Hashtable HtDataInfo
        {
            get
            {
                // Keys are data-object names such as EUserDataName.OrderData.ToString(), and
                // values are untyped objects, so each reader casts. OrderPreService stores a
                // List<OrderResultCollectionVO> under the OrderData key.
                return this.htDataInfo;
            }
            set
            {
                // Replacing the table discards every cached list at once, including the order list
                // that OrderPreService reads back by key.
                this.htDataInfo = value;
            }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get
            {
                return this.userID;
            }
            set
            {
                this.userID = value;
            }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }
        /// <summary>
        /// 用户成交总条数
        /// </summary>
        public long TradeTotal
        {
            // Starts at -1, not 0, so an unset total is distinguishable from a real total of zero.
            get { return tradeTotal; }
            set { tradeTotal = value; }
        }
        /// <summary>
        /// 是否可以写成交临时文件
        /// </summary>
        public bool IsWriteTradeFile
        {
            // Both write flags start false, so neither buffer is marked writable until a caller
            // sets it.
            get { return isWriteTradeFile; }
            set { isWriteTradeFile = value; }
        }
        /// <summary>
        /// 是否可以写委托临时文件
        /// </summary>
        public bool IsWriteOrderFile
        {
            get { return isWriteOrderFile; }
            set { isWriteOrderFile = value; }
        }
        /// <summary>
        /// 最后成交数据编号
        /// </summary>
        public long LastTradeID
        {
            // Defaults to 0 because the field has no initializer.
            get { return lastTradeID; }
            set { lastTradeID = value; }
        }
        /// <summary>
        /// 最后更新委托数据的时间
        /// </summary>
        public string OrderUpdateTime
        {
            // Kept as a string that starts as "-1", as do the two hold update times below.
            get { return orderUpdateTime; }
            set { orderUpdateTime = value; }
        }
        /// <summary>
        /// 最后更新持仓汇总的时间
        /// </summary>
        public string HoldSumUpdateTime
        {
            get { return holdSumUpdateTime; }
            set { holdSumUpdateTime = value; }
        }
        /// <summary>
        /// 最后更新持仓明细的时间
        /// </summary>
        public string HoldDetailUpdateTime
        {
            get { return holdDetailUpdateTime; }
            set { holdDetailUpdateTime = value; }
        }
        /// <summary>
        /// 最后更新条件单的时间
        /// </summary>
        public long ConditionOrderUpdateTime
        {
            // Unlike the other update times this is a long, and it defaults to 0 rather than "-1".
            get { return conditionOrderUpdateTime; }
            set { conditionOrderUpdateTime = value; }
        }
        /// <summary>
        /// 最后一次广播消息的ID
        /// </summary>
        public long LastBroadcastID
        {
            get { return lastBroadcastID; }
            set { lastBroadcastID = value; }
        }
        /// <summary>
        /// 全部信息条数总和
        /// </summary>
        public long Reccnt
        {
            // Reccnt and LastBroadcastID both start at 0.
            get { return reccnt; }
            set { reccnt = value; }
        }
        /// <summary>
        /// 委托数据臨時保存文件
        /// </summary>
        public string OrderBufferPath
        {
            // Both buffer paths are null until a caller sets them; this class does not build them
            // from a directory or file name.
            get { return orderBufferPath; }
            set { orderBufferPath = value; }
        }
        /// <summary>
        /// 成交数据臨時保存文件
        /// </summary>
        public string TradeBufferPath
        {
            get { return tradeBufferPath; }
            set { tradeBufferPath = value; }
        }
        #endregion

        #region 字段
        /// <summary>
        /// 数据对象存储
        /// </summary>
        private Hashtable htDataInfo = new Hashtable();
        /// <summary>
        /// 成交总条数
        /// </summary>
        private long tradeTotal = -1;               
        /// <summary>
        /// 最近更新委托列表的时间
        /// </summary>
        private string orderUpdateTime = "-1";      
        /// <summary>
        /// 最近更新持仓汇总的时间
        /// </summary>
        private string holdSumUpdateTime = "-1";     
        /// <summary>
        /// 最近更新持仓明细的时间
        /// </summary>
        private string holdDetailUpdateTime = "-1";   
        /// <summary>
        /// 是否可以写入成交应答数据
        /// </summary>
        private bool isWriteTradeFile = false;
        /// <summary>
        /// 是否可以写入委托应答数据
        /// </summary>
        private bool isWriteOrderFile = false;
        /// <summary>
        /// 最近一次广播消息的序列ID
        /// </summary>
        private long lastBroadcastID = 0;
        /// <summary>
        /// 最后成交序列ID
        /// </summary>
        private long lastTradeID;
        /// <summary>
        /// 最后条件单更新时间
        /// </summary>
        private long conditionOrderUpdateTime;
        /// <summary>
        /// 全部信息条数总和
        /// </summary>
        private long reccnt = 0;
        /// <summary>
        /// 用户ID
        /// </summary>
        private string userID;
        /// <summary>
        /// 用户名
        /// </summary>
        private string userName;
        /// <summary>
        /// 委托数据臨時保存文件
        /// </summary>
        private string orderBufferPath;
        /// <summary>
        /// 成交数据臨時保存文件
        /// </summary>
        private string tradeBufferPath;
        /// <summary>
        /// 首次检查用户
        /// </summary>
        private bool isFirstCheckUser = true;
        #endregion
    }
}

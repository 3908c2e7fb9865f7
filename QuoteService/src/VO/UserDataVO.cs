/*
 * Per-user cache entry stored in QuoteMemoryData's user table under the user ID. The handles keep
 * named data objects in the htDataInfo Hashtable. Alongside it, this class holds a record limit,
 * first-query flags, file-write flags, last IDs and update-time stamps, all as plain settable
 * properties with no checks or locking.
 */
using System.Collections;

namespace QuoteService.VO
{
    /// <summary>
    /// 行情模块用户信息VO(同一用户的订阅缓存)
    /// </summary>
    public class UserDataVO
    {
        /// <summary>
        /// The record limit starts at 100 until a caller sets another value.
        /// </summary>
        private long record                 = 100;
        /// <summary>
        /// Both first-check flags start true and change only when callers set them.
        /// </summary>
        private bool isFirstCheckUser       = true;
        private bool isFirstCheckUserOrder  = true;
        private string userID;
        private string userName;
        private long lastTradeID;
        /// <summary>
        /// Both file-write flags start false.
        /// </summary>
        private bool isWriteFile            = false;
        private bool isWriteFileOrder       = false;
        /// <summary>
        /// The trade total starts at -1 rather than 0.
        /// </summary>
        private int tradeTotal              = -1;
        private long LAST_ID                = 0;
        /// <summary>
        /// The string update times start as string.Empty rather than null, while the agency update
        /// time is a long starting at 0.
        /// </summary>
        private string holdDetailUpdateTime = string.Empty;
        private string holdUpdateTime       = string.Empty;
        private string weekOrderUpdateTime  = string.Empty;
        private long agencyWeekOrderUpdateTime = 0;
        // 键为数据名称,值为数据
        private Hashtable htDataInfo        = new Hashtable();

        /// <summary>
        /// 持仓明细更新时间
        /// </summary>
        public string HoldDetailUpateTime
        {
            // The property name HoldDetailUpateTime stands as written; it is backed by
            // holdDetailUpdateTime.
            set
            {
                this.holdDetailUpdateTime = value;
            }

            get
            {
                return this.holdDetailUpdateTime;
            }
        }

        /// <summary>
        /// 持仓更新时间
        /// </summary>
        public string HoldUpdateTime
        {
            set
            {
                this.holdUpdateTime = value;
            }

            get
            {
                return this.holdUpdateTime;
            }
        }

        /// <summary>
        /// 是否首次查询用户委托
        /// </summary>
        public bool IsFirstCheckUserOrder
        {
            set
            {
                this.isFirstCheckUserOrder = value;
            }

            get
            {
                return this.isFirstCheckUserOrder;
            }
        }

        /// <summary>
        /// 所有数据信息
        /// </summary>
        public Hashtable HtDataInfo
        {
            // Assigning here replaces the whole table and drops every entry the handles stored,
            // such as FirmHoldSum and CommDataMember. After a null assignment, their ContainsKey
            // calls throw NullReferenceException.
            set
            {
                this.htDataInfo = value;
            }

            // The live table is returned, not a copy, and the handles read and write it directly
            // through this getter.
            get
            {
                return this.htDataInfo;
            }
        }

        /// <summary>
        /// 记录条数限制
        /// </summary>
        public long Record
        {
            set
            {
                this.record = value;
            }

            get
            {
                return this.record;
            }
        }

        /// <summary>
        /// 用户代码
        /// </summary>
        public string UserID
        {
            set
            {
                userID = value;
            }
            get
            {
                return userID;
            }
        }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName
        {
            set
            {
                userName = value;
            }
            get
            {
                return userName;
            }
        }

        /// <summary>
        /// 是否写交割明细文件
        /// </summary>
        public bool IsWriteFile
        {
            set
            {
                this.isWriteFile = value;
            }

            get
            {
                return this.isWriteFile;
            }
        }

        /// <summary>
        /// 是否写委托明细文件
        /// </summary>
        public bool IsWriteFileOrder
        {
            set
            {
                this.isWriteFileOrder = value;
            }

            get
            {
                return this.isWriteFileOrder;
            }
        }

        /// <summary>
        /// 成交总条数
        /// </summary>
        public int TradeTotal
        {
            set
            {
                this.tradeTotal = value;
            }

            get
            {
                return this.tradeTotal;
            }
        }

        /// <summary>
        /// 是否第一次查成交
        /// </summary>
        public bool IsFirstCheckUser
        {
            set
            {
                this.isFirstCheckUser = value;
            }

            get
            {
                return this.isFirstCheckUser;
            }
        }

        /// <summary>
        /// 最后一笔交割ID
        /// </summary>
        public long LastTradeID
        {
            // LastTradeID has no initializer, so it reads 0 until set.
            set
            {
                this.lastTradeID = value;
            }

            get
            {
                return this.lastTradeID;
            }
        }

        /// <summary>
        /// 广播最大ID
        /// </summary>
        public long LastBroadcastID
        {
            // LastBroadcastID is backed by LAST_ID, which starts at 0.
            set
            {
                this.LAST_ID = value;
            }

            get
            {
                return this.LAST_ID;
            }
        }

        /// <summary>
        /// 最近一次周期委托更新时间
        /// </summary>
        public string WeekOrderUpdateTime
        {
            set
            {
                this.weekOrderUpdateTime = value;
            }

            get
            {
                return this.weekOrderUpdateTime;
            }
        }

        /// <summary>
        /// 最近一次代理周期委托更新时间
        /// </summary>
        public long AgencyWeekOrderUpdateTime
        {
            set
            {
                this.agencyWeekOrderUpdateTime = value;
            }

            get
            {
                return this.agencyWeekOrderUpdateTime;
            }
        }
    }
}

/*
 * Holds the state kept for one user in ReactMemoryData's per-user table. This is a Hashtable of
 * data objects keyed by EUserDataName, which the collection handles fill, plus update times, trade
 * counters, and first-check and file-write flags. Most members are plain stored values. The
 * handles create entries with the parameterless constructor, so the defaults set here are what a
 * new user's entry starts with.
 */
namespace ReactService.VO
{
    using System.Collections;

    public class UserDataVO
    {
        private long agencyWeekOrderUpdateTime;
        private long LAST_ID;
        /// <summary>
        /// Both first-check flags start true, while the two write-file flags start false.
        /// </summary>
        private bool isFirstCheckUser = true;
        private bool isFirstCheckUserOrder = true;
        private bool isWriteFile;
        private bool isWriteFileOrder;
        private long lastTradeID;
        /// <summary>
        /// Starts at 100; the @ prefix names the same field that the Record property reads as
        /// this.record.
        /// </summary>
        private long @record = 100L;
        /// <summary>
        /// Starts at -1 rather than 0, so an untouched value differs from a total of zero.
        /// </summary>
        private int tradeTotal = -1;
        /// <summary>
        /// Created together with the object, so the handles can add to HtDataInfo on a new
        /// UserDataVO without setting it first.
        /// </summary>
        private Hashtable htDataInfo = new Hashtable();
        /// <summary>
        /// The three update-time strings start empty rather than null.
        /// </summary>
        private string holdDetailUpdateTime = string.Empty;
        private string holdUpdateTime = string.Empty;
        private string userID;
        private string userName;
        private string weekOrderUpdateTime = string.Empty;

        public string HoldDetailUpateTime
        {
            get
            {
                return this.holdDetailUpdateTime;
            }
            set
            {
                this.holdDetailUpdateTime = value;
            }
        }

        public string HoldUpdateTime
        {
            get
            {
                return this.holdUpdateTime;
            }
            set
            {
                this.holdUpdateTime = value;
            }
        }

        public bool IsFirstCheckUserOrder
        {
            get
            {
                return this.isFirstCheckUserOrder;
            }
            set
            {
                this.isFirstCheckUserOrder = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole table, so values stored earlier under any EUserDataName
        /// are no longer reachable through this object. Assigning null makes the handles'
        /// ContainsKey calls throw NullReferenceException.
        /// </summary>
        public Hashtable HtDataInfo
        {
            get
            {
                return this.htDataInfo;
            }
            set
            {
                this.htDataInfo = value;
            }
        }

        public long Record
        {
            get
            {
                return this.record;
            }
            set
            {
                this.record = value;
            }
        }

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

        public bool IsWriteFile
        {
            get
            {
                return this.isWriteFile;
            }
            set
            {
                this.isWriteFile = value;
            }
        }

        public bool IsWriteFileOrder
        {
            get
            {
                return this.isWriteFileOrder;
            }
            set
            {
                this.isWriteFileOrder = value;
            }
        }

        public int TradeTotal
        {
            get
            {
                return this.tradeTotal;
            }
            set
            {
                this.tradeTotal = value;
            }
        }

        public bool IsFirstCheckUser
        {
            get
            {
                return this.isFirstCheckUser;
            }
            set
            {
                this.isFirstCheckUser = value;
            }
        }

        public long LastTradeID
        {
            get
            {
                return this.lastTradeID;
            }
            set
            {
                this.lastTradeID = value;
            }
        }

        /// <summary>
        /// Backed by LAST_ID; like the other long counters, it starts at 0.
        /// </summary>
        public long LastBroadcastID
        {
            get
            {
                return this.LAST_ID;
            }
            set
            {
                this.LAST_ID = value;
            }
        }

        public string WeekOrderUpdateTime
        {
            get
            {
                return this.weekOrderUpdateTime;
            }
            set
            {
                this.weekOrderUpdateTime = value;
            }
        }

        /// <summary>
        /// Unlike WeekOrderUpdateTime, this one is a long and starts at 0 instead of an empty
        /// string.
        /// </summary>
        public long AgencyWeekOrderUpdateTime
        {
            get
            {
                return this.agencyWeekOrderUpdateTime;
            }
            set
            {
                this.agencyWeekOrderUpdateTime = value;
            }
        }
    }
}

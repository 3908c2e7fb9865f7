/*
 * Holds process-wide quote-side state in one lazily created instance: the communicator used for
 * requests, a logger, resource strings, configuration, server time, trade day, system, connection
 * and member status, and a per-user data table. The per-user table maps a user ID to a UserDataVO
 * whose HtDataInfo keys objects by EUserDataName. The collection handle classes write into it for
 * the current user, and the GetUserDataInfo overloads read it back. GetErrorCode loads error-code
 * text once, and SetRetMessage then uses it to build display messages. Most members are plain
 * get/set properties with no checks.
 */
namespace QuoteService
{
    using CommunicateInterface.Zenvovel.Interface;
    using Crypt.Util;
    using QuoteService.Enum;
    using QuoteService.VO;
    using SYSCommon;
    using SYSCommon.Enum;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Resources;
    using UtilLog.Enum;
    using UtilLog.Log;

    public class QuoteMemoryData
    {
        private Logger quoteLogger;
        private System.DateTime quoteServerTime;
        private string tradeDay;
        private ESystemStatus curSystemStatus;
        private EConnectStatus connectStatus;
        private EMemberStatus ememberStatus = EMemberStatus.C;
        private MemberType memberType;
        private ICommunicate quoteCommunicate;
        private Dictionary<string, ICommunicate> quoteCommunicates;
        private ResourceManager quoteResourceManager;
        private Hashtable quoteHTConfig;
        /// <summary>
        /// Created with the instance, so readers meet a non-null table unless one is assigned
        /// through HtUserDataInfo; keys are user ID strings and values UserDataVO objects.
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();
        /// <summary>
        /// Empty at first, so SetRetMessage returns an empty string for every code until
        /// GetErrorCode loads a list.
        /// </summary>
        private Dictionary<string, string> errorMessage = new Dictionary<string, string>();
        /// <summary>
        /// Volatile so that the unlocked first null check in GetInstance sees an instance fully
        /// published by another thread.
        /// </summary>
        private static volatile QuoteMemoryData instance = null;

        private QuoteMemoryData()
        {
            this.QuoteLogger = new Logger(ELogIdentify.QuoteTrade);
        }

        /// <summary>
        /// Replaces the error-code map with the list read from path. An empty path is ignored, and
        /// a failure while reading leaves the previous map in place.
        /// </summary>
        public void GetErrorCode(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            try
            {
                this.errorMessage = ErrorCodeVisit.GetErrorCodeList(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each building one.
        /// </summary>
        public static QuoteMemoryData GetInstance()
        {
            if (instance == null)
            {
                lock (typeof(QuoteMemoryData))
                {
                    if (instance == null)
                    {
                        try
                        {
                            instance = new QuoteMemoryData();
                        }
                        catch (Exception exception)
                        {
                            throw exception;
                        }
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Returns null both for an unknown user and for an empty table; only a null or empty ID
        /// throws.
        /// </summary>
        public UserDataVO GetUserDataInfo(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            UserDataVO vo = null;
            if ((this.htUserDataInfo.Count > 0) && this.htUserDataInfo.ContainsKey(userID))
            {
                vo = (UserDataVO) this.htUserDataInfo[userID];
            }
            return vo;
        }

        public UserDataVO GetUserDataInfo()
        {
            return this.GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// Two-level lookup, first user ID to UserDataVO and then EUserDataName to the stored
        /// object; a missing level yields null rather than an exception.
        /// </summary>
        public object GetUserDataInfo(string userID, EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            object obj2 = null;
            UserDataVO userDataInfo = this.GetUserDataInfo(userID);
            if ((userDataInfo != null) && userDataInfo.HtDataInfo.ContainsKey(userDataName))
            {
                obj2 = userDataInfo.HtDataInfo[userDataName];
            }
            return obj2;
        }

        public object GetUserDataInfo(EUserDataName userDataNme)
        {
            return this.GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID, userDataNme);
        }

        /// <summary>
        /// Returns the key itself if no resource manager is assigned or the lookup throws;
        /// ResourceManager.GetString returns null, not the key, for a name it lacks.
        /// </summary>
        public string GetResourceStr(string str)
        {
            try
            {
                return this.quoteResourceManager.GetString(str);
            }
            catch (Exception)
            {
                return str;
            }
        }

        /// <summary>
        /// Builds the text for a return code followed by the code in parentheses; for example, code
        /// "1001" mapped to "X" gives "X(1001)". A null, empty or unmapped code gives an empty
        /// string.
        /// </summary>
        public string SetRetMessage(string retCode)
        {
            string str = string.Empty;
            if (string.IsNullOrEmpty(retCode))
            {
                return str;
            }
            if ((this.errorMessage != null) && this.errorMessage.ContainsKey(retCode))
            {
                str = this.errorMessage[retCode] + "(" + retCode + ")";
            }
            return str;
        }

        /// <summary>
        /// CommDataMemberQueryService sends its requests through this communicator, so it must be
        /// assigned before any query runs.
        /// </summary>
        public ICommunicate QuoteCommunicate
        {
            get
            {
                return this.quoteCommunicate;
            }
            set
            {
                this.quoteCommunicate = value;
            }
        }

        public Dictionary<string, ICommunicate> QuoteCommunicates
        {
            get
            {
                return this.quoteCommunicates;
            }
            set
            {
                this.quoteCommunicates = value;
            }
        }

        public Logger QuoteLogger
        {
            get
            {
                return this.quoteLogger;
            }
            set
            {
                this.quoteLogger = value;
            }
        }

        /// <summary>
        /// The setter swaps the whole table, so every handle and reader uses the new one from then
        /// on.
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            get
            {
                return this.htUserDataInfo;
            }
            set
            {
                this.htUserDataInfo = value;
            }
        }

        public System.DateTime QuoteServerTime
        {
            get
            {
                return this.quoteServerTime;
            }
            set
            {
                this.quoteServerTime = value;
            }
        }

        public ResourceManager QuoteResourceManager
        {
            get
            {
                return this.quoteResourceManager;
            }
            set
            {
                this.quoteResourceManager = value;
            }
        }

        public Hashtable QuoteHTConfig
        {
            get
            {
                return this.quoteHTConfig;
            }
            set
            {
                this.quoteHTConfig = value;
            }
        }
     
        public string TradeDay
        {
            get
            {
                return this.tradeDay;
            }
            set
            {
                this.tradeDay = value;
            }
        }

        public ESystemStatus CurSystemStatus
        {
            get
            {
                return this.curSystemStatus;
            }
            set
            {
                this.curSystemStatus = value;
            }
        }

        public MemberType MemberType
        {
            get
            {
                return this.memberType;
            }
            set
            {
                this.memberType = value;
            }
        }

        public EMemberStatus EmemberStatus
        {
            get
            {
                return this.ememberStatus;
            }
            set
            {
                this.ememberStatus = value;
            }
        }

        public EConnectStatus ConnectStatus
        {
            get
            {
                return this.connectStatus;
            }
            set
            {
                this.connectStatus = value;
            }
        }
    }
}

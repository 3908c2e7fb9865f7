/*
 * Holds process-wide state for the issue module behind one lazily created instance: the
 * communication channels that the service classes look up by key, a logger, server time, trade
 * day, configuration and resource tables, and per-user data keyed by user ID. Most fields start
 * null and are filled through their setters elsewhere, so IssueCommunicates must be assigned
 * before any service sends a request. The user-data lookups fall back to the current user from
 * SYSCommon.CommonMemoryData when no ID is given. SetRetMessage fills a failed response's message
 * from the shared error-code table.
 */
using System;
using System.Resources;
using System.Collections;
using IssueService.Enum;
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using System.Collections.Generic;
using UtilLog.Log;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService.VO;

namespace IssueService
{
    /// <summary>
    /// 配股内存数据类
    /// </summary>
    public class IssueMemoryData
    {
        #region 静态变量
        /// <summary>
        /// Marked volatile so a thread that skips the lock in GetInstance sees a fully published
        /// instance rather than a partly written one.
        /// </summary>
        private static volatile IssueMemoryData instance = null;
        #endregion
        
        #region 成员变量
        /// <summary>
        /// 客户端通讯通道
        /// </summary>
        private ICommunicate issueCommunicate = null;
        /// <summary>
        /// 配股客户端通信通道
        /// </summary>
        private Dictionary<string, ICommunicate> issueCommunicates = null;
        /// <summary>
        /// 日志对象
        /// </summary>
        private Logger issueLogger;
        /// <summary>
        /// 服务器时间
        /// </summary>
        private DateTime issueServerTime;
        /// <summary>
        /// 品种数据
        /// </summary>       
        private Hashtable htUserDataInfo = new Hashtable();
        /// <summary>
        /// 国际化
        /// </summary>
        private ResourceManager issueResourceManager = null;
        /// <summary>
        /// 配置文件hashtable
        /// </summary>
        private Hashtable issueHTConfig = null;
        /// <summary>
        /// 交易日期
        /// </summary>
        private string tradeDay;
        #endregion

        #region 属性
        /// <summary>
        /// 配股通讯接口
        /// </summary>
        public ICommunicate IssueCommunicate
        {
            get
            {
                return this.issueCommunicate;
            }
            set
            {
                this.issueCommunicate = value;
            }
        }

        /// <summary>
        /// 配股通讯接口
        /// </summary>
        public Dictionary<string, ICommunicate> IssueCommunicates
        {
            // The services in this document look up the keys "IssuePurchase", "IssueDelivery" and
            // "IssueTrader". The dictionary stays null until this setter runs, and a key that was
            // never added makes the indexer throw KeyNotFoundException inside those services,
            // where their wrappers log it.
            get
            {
                return this.issueCommunicates;
            }
            set
            {
                this.issueCommunicates = value;
            }
        }

        /// <summary>
        /// 配股日志类
        /// </summary>
        public Logger IssueLogger
        {
            get
            {
                return this.issueLogger;
            }
            set
            {
                this.issueLogger = value;
            }
        }

        /// <summary>
        /// 配股客户端数据
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            // Maps a user ID string to its UserDataVO. GetUserDataInfo casts each value to that
            // type, so a value of any other type fails there with an InvalidCastException. If null
            // is assigned here, later lookups throw when they read Count.
            get
            {
                return this.htUserDataInfo;
            }
            set
            {
               this.htUserDataInfo = value;
            }
        }
    

        /// <summary>
        /// 配股服务器时间
        /// </summary>
        public DateTime IssueServerTime
        {
            get
            {
                return this.issueServerTime;
            }
            set
            {
                this.issueServerTime = value;
            }
        }

        /// <summary>
        /// 配股国际化
        /// </summary>
        public ResourceManager IssueResourceManager
        {
            // GetResourceStr reads this; while it is null, every lookup falls back to returning
            // its key.
            get
            {
                return this.issueResourceManager;
            }
            set
            {
                this.issueResourceManager = value;
            }
        }

        /// <summary>
        /// 配股配置文件hashtable
        /// </summary>
        public Hashtable IssueHTConfig
        {
            get
            {
                return this.issueHTConfig;
            }
            set
            {
                this.issueHTConfig = value;
            }
        }

        /// <summary>
        /// 交易日期
        /// </summary>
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
        #endregion

        #region 静态方法
        /// <summary>
        /// Private so that GetInstance is the only way to obtain the object; the logger is created
        /// here under the IssueTrade identifier, so it exists before any setter runs.
        /// </summary>
        private IssueMemoryData()
        {
            this.issueLogger = new Logger(UtilLog.Enum.ELogIdentify.IssueTrade);
        }
        public static IssueMemoryData GetInstance()
        {
            if (instance == null)
            {
                // The second null test inside the lock stops two threads that both passed the
                // outer test from each building an instance.
                lock (typeof(IssueMemoryData))
                {
                    if (instance == null)
                    {
                        try
                        {
                            instance = new IssueMemoryData();
                        }
                        catch (Exception ex)
                        {
                            // A constructor failure leaves instance null, so a later call tries to
                            // create it again.
                            throw ex;
                        }
                    }
                }
            }
            return instance;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 从SysCommon中读取错误信息并设置赋值为返回包的RetMessage
        /// </summary>
        public void SetRetMessage(string type, ResultVO result)
        {
            try
            {
                // The text is looked up by the string form of RetCode alone, e.g. a RetCode of -3
                // is looked up as "-3". The result object is changed in place, so the caller's
                // response carries the message afterwards.
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                // A failed lookup is logged and swallowed, leaving RetMessage as it was, so the
                // services calling this still go on to log and return their response.
                GetInstance().issueLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 用户数据信息操作
        public UserDataVO GetUserDataInfo(string userID)
        {
            // A null or empty ID throws ArgumentException to the caller, while an ID with no entry
            // just yields null.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            UserDataVO userData = null;
            if (htUserDataInfo.Count > 0 && htUserDataInfo.ContainsKey(userID))
            {
                userData = (UserDataVO)htUserDataInfo[userID];
            }
            return userData;

        }
        public UserDataVO GetUserDataInfo()
        {
            // Uses the session's current user ID; if that is null or empty, the ArgumentException
            // above is thrown, which IssueCommodityQueryService's synchronous wrapper catches and
            // logs.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }


        /// <summary>
        /// Two-level lookup: first the user's UserDataVO, then the entry in its HtDataInfo keyed by
        /// the enum value. It returns null if either level is missing, e.g. for a known user with
        /// no entry under that name.
        /// </summary>
        public object GetUserDataInfo(string userID, EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            object userDataResultInfo = null;
            UserDataVO userDataInfo = GetUserDataInfo(userID);
            if (userDataInfo != null && userDataInfo.HtDataInfo.ContainsKey(userDataName))
            {
                userDataResultInfo = userDataInfo.HtDataInfo[userDataName];

            }
            return userDataResultInfo;
        }
        public object GetUserDataInfo(EUserDataName userDataNme)
        {
            // Same current-user fallback as the parameterless overload, with the same exception
            // when the current user ID is empty.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userDataNme);

        }
        #endregion
      

        /// <summary>
        /// 取国际化资源
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetResourceStr(string str)
        {
            try
            {
                // For a missing key, ResourceManager.GetString returns null, which is passed back
                // as is. Only an exception, such as the one raised while the resource manager is
                // null, falls back to returning the key itself.
                return issueResourceManager.GetString(str);
            }
            catch (Exception)
            {
                return str;
            }
        }
    }
}

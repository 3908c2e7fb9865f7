/*
 * Holds process-wide state for the trading-response side in a lazily created singleton. This
 * includes the communication interfaces that the services send requests through, the logger, a
 * per-user data table, the error-code message map, resources, config and status values. Each value
 * is read and replaced through a plain property with no checks, so whatever a caller assigns is
 * what later readers see. GetErrorCode loads the error texts that SetRetMessage later uses to
 * format codes. The user-data lookups use either an explicit user ID or the current one from
 * CommonMemoryData, and they return null instead of throwing when nothing is stored.
 */
using CommunicateInterface.Zenvovel.Interface;
using Crypt.Util;
using ReactService.Enum;
using SYSCommon;
using SYSCommon.Enum;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UtilLog.Enum;
using UtilLog.Log;
using System.Resources;
using System.Data;

namespace ReactService
{
    public class ReactMemoryData
    {
        #region 变量定义
        /// <summary>
        /// This field is volatile so that the double-checked test in GetInstance sees a fully
        /// constructed instance from any thread.
        /// </summary>
        private static volatile ReactMemoryData instance;
        //行情日志类【Logger】
        private Logger quoteLogger;
        /// <summary>
        /// This value stays EMemberStatus.C until something assigns EmemberStatus.
        /// </summary>
        private ReactService.Enum.EMemberStatus ememberStatus = EMemberStatus.C;

        /// <summary>
        /// 行情系统时间
        /// </summary>
        private DateTime quoteServerTime;
        /// <summary>
        /// 用户数据信息【键值:UserID,值:UserDataVO】
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();
        /// <summary>
        /// 交易日期
        /// </summary>
        private string tradeDay;
        /// <summary>
        /// 交易系统状态
        /// </summary>
        private ESystemStatus curSystemStatus;
        /// <summary>
        /// 网络连接状态
        /// </summary>
        private SYSCommon.Enum.EConnectStatus connectStatus;
        /// <summary>
        /// 会员类型
        /// </summary>
        private ReactService.Enum.MemberType memberType;
        /// <summary>
        /// 行情通讯接口
        /// </summary>
        private ICommunicate quoteCommunicate;
        /// <summary>
        /// These are named interfaces, null until assigned. PaymentService fetches the one stored
        /// under "QuoteDelivery", so that key must be present before a payment is sent.
        /// </summary>
        private Dictionary<string, ICommunicate> quoteCommunicates;
        /// <summary>
        /// Maps an error code to its message text. GetErrorCode replaces the whole map. It starts
        /// empty, so SetRetMessage returns empty strings until a list is loaded.
        /// </summary>
        private Dictionary<string, string> errorMessage = new Dictionary<string, string>();
        private ResourceManager quoteResourceManager;
        private Hashtable quoteHTConfig;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get the object. The logger
        /// is created here, so ReactLogger is set unless a caller later replaces it.
        /// </summary>
        private ReactMemoryData()
        {
            ReactLogger = new Logger(ELogIdentify.ReactTrade);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 行情系统响应接口
        /// </summary>
        public ICommunicate ReactCommunicate
        {
            get { return quoteCommunicate; }
            set { quoteCommunicate = value; }
        }
        public Dictionary<string, ICommunicate> ReactCommunicates
        {
            get { return quoteCommunicates; }
            set { quoteCommunicates = value; }
        }

        /// <summary>
        /// 行情日志类【Logger】
        /// </summary>
        public Logger ReactLogger
        {
            get { return quoteLogger; }
            set { quoteLogger = value; }
        }
        /// <summary>
        /// 用户数据信息
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }
        /// <summary>
        /// 行情系统时间
        /// </summary>
        public DateTime ReactServerTime
        {
            get
            {
                return quoteServerTime;
            }
            set
            {
                quoteServerTime = value;
            }
        }
        /// <summary>
        /// 行情资源管理器
        /// </summary>
        public ResourceManager ReactResourceManager
        {
            get
            {
                return quoteResourceManager;
            }
            set
            {
                quoteResourceManager = value;
            }
        }
        public Hashtable ReactHTConfig
        {
            get
            {
                return quoteHTConfig;
            }
            set
            {
                quoteHTConfig = value;
            }
        }
        /// <summary>
        /// 交易日期
        /// </summary>
        public string TradeDay
        {
            get { return tradeDay; }
            set { tradeDay = value; }
        }

        /// <summary>
        /// 交易系统状态
        /// </summary>
        public ESystemStatus CurSystemStatus
        {
            get { return curSystemStatus; }
            set { curSystemStatus = value; }
        }
        /// <summary>
        /// 会员类型
        /// </summary>
        public MemberType MemberType
        {
            get { return memberType; }
            set { memberType = value; }
        }
        /// <summary>
        /// 是否是综合会员
        /// </summary>
        public ReactService.Enum.EMemberStatus EmemberStatus
        {
            get { return ememberStatus; }
            set { ememberStatus = value; }
        }
        /// <summary>
        /// 网络连接状态
        /// </summary>
        public SYSCommon.Enum.EConnectStatus ConnectStatus
        {
            get { return connectStatus; }
            set { connectStatus = value; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 单例实现
        /// </summary>
        /// <returns>内存数据类实例</returns>
        public static ReactMemoryData GetInstance()
        {
            // This is double-checked locking. The outer null test skips the lock after the first
            // call. The inner test stops two threads that both passed the outer test from each
            // creating an instance.
            if (instance == null)
            {
                lock (typeof(ReactMemoryData))
                {
                    if (instance == null)
                    {
                        try
                        {
                            instance = new ReactMemoryData();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
            return instance;
        }

        public void GetErrorCode(string path)
        {
            // A null or empty path leaves the current map unchanged. A failing load is swallowed
            // as well, so the previously loaded or initial empty map stays in use.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            try
            {
                errorMessage = ErrorCodeVisit.GetErrorCodeList(path);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Formats a code as its message followed by the code in parentheses. For example, with the
        /// entry "E01" -&gt; "Timeout" the result is "Timeout(E01)". An empty code, an unknown code
        /// or a null map gives an empty string.
        /// </summary>
        public string SetRetMessage(string retCode)
        {
            string retMessage = string.Empty;
            if (string.IsNullOrEmpty(retCode))
            {
                return retMessage;
            }

            if (errorMessage != null && errorMessage.ContainsKey(retCode))
            {
                retMessage = errorMessage[retCode] + "(" + retCode + ")";
            }

            return retMessage;
        }
        #region 用户数据相关
        /// <summary>
        /// 获取用户数据信息
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <returns>用户数据【UserDataVO】</returns>
        public ReactService.VO.UserDataVO GetUserDataInfo(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            ReactService.VO.UserDataVO userData = null;
            // A missing user returns null, so callers must check before using the result.
            // SysTimeQueryService turns that null into an exception.
            if (htUserDataInfo.Count > 0 && htUserDataInfo.ContainsKey(userID))
            {
                userData = (ReactService.VO.UserDataVO)htUserDataInfo[userID];
            }
            return userData;
        }
        /// <summary>
        /// 获取用户数据信息
        /// </summary>
        /// <returns>用户数据【UserDataVO】</returns>
        public ReactService.VO.UserDataVO GetUserDataInfo()
        {
            return GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID);
        }
        /// <summary>
        /// 获取用户指定数据信息
        /// </summary>
        /// <param name="userID">用户编号</param>
        /// <param name="userDataName">用户数据名称【EUserDataName】</param>
        /// <returns>用户数据【Object】</returns>
        public object GetUserDataInfo(string userID, EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            object userData = null;
            ReactService.VO.UserDataVO curUserData = GetUserDataInfo(userID);
            // Returns null both when the user has no entry and when the entry lacks the named
            // item.
            if (curUserData != null && curUserData.HtDataInfo.ContainsKey(userDataName))
            {
                userData = curUserData.HtDataInfo[userDataName];
            }
            return userData;
        }
        /// <summary>
        /// 获取用户指定数据信息
        /// </summary>
        /// <param name="userDataNme">用户数据名称【EUserDataName】</param>
        /// <returns>用户数据【Object】</returns>
        public object GetUserDataInfo(EUserDataName userDataNme)
        {
            return GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID, userDataNme);
        }
        /// <summary>
        /// 获取资源字符串，取不到时返回原值
        /// </summary>
        public string GetResourceStr(string str)
        {
            try
            {
                // Returns the key itself when the resource has no entry. It also returns the key
                // when the lookup throws, which includes the case where no ResourceManager has
                // been assigned.
                return quoteResourceManager.GetString(str) ?? str;
            }
            catch (Exception)
            {
                return str;
            }
        }
        #endregion
        #endregion

    }
}

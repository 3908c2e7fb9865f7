/*
 * Holds process-wide state for the timebargain service in one lazily created instance. This state
 * is the named communicators used by the service classes, a default communicator, the logger, the
 * per-user data table, server time, trading day, a configuration table and a resource manager.
 * Most members are plain get/set pairs filled in by other code; the constructor sets only the
 * logger, so the communicator dictionary and the other references stay null until assigned. The
 * GetUserDataInfo overloads look up user data by ID, and the parameterless forms use the current
 * user ID from CommonMemoryData. SetRetMessage and GetResourceStr turn codes and keys into display
 * text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;

using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilLog.Log;
using UtilLog.Enum;

using TimebargainService.VO;
using TimebargainService.Enum;

namespace TimebargainService
{
    /// <summary>
    /// 市场管理，服务端内存数据容器
    /// </summary>
    public class TimebargainMemoryData
    {
        #region 变量和属性

        /// <summary>
        /// 二元期权所有通讯类
        /// </summary>
        private Dictionary<string, ICommunicate> mebsCommunicates = null;

        /// <summary>
        /// 二元期权默认通讯类
        /// </summary>
        private ICommunicate mebsCommunicate = null;

        /// <summary>
        /// 日志类
        /// </summary>
        private Logger mebsLogger;

        /// <summary>
        /// 交易代码的内存数据
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        private DateTime mebsServerTime;

        /// <summary>
        /// 二元期权默认通讯类
        /// </summary>
        public ICommunicate TimebargainCommunicate
        {
            get { return mebsCommunicate; }
            set { mebsCommunicate = value; }
        }

        /// <summary>
        /// 二元期权所有通讯类
        /// </summary>
        public Dictionary<string, ICommunicate> TimebargainCommunicates
        {
            // Service classes index this by name, for example "TimebargainDelivery" or
            // "TimebargainTrader"; a name that was never added throws KeyNotFoundException.
            get { return mebsCommunicates; }
            set { mebsCommunicates = value; }
        }

        /// <summary>
        /// 交易类日志类
        /// </summary>
        public Logger TimebargainLogger
        {
            get { return mebsLogger; }
            set { mebsLogger = value; }
        }

        /// <summary>
        /// 交易代码内存数据
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            // Keys are user ID strings and values are UserDataVO objects, as
            // GetUserDataInfo(string) reads them; the setter replaces the whole table.
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public DateTime TimebargainServerTime
        {
            get { return mebsServerTime; }
            set { mebsServerTime = value; }
        }

        /// <summary>
        /// 资源管理器
        /// </summary>
        private ResourceManager mebsResourceManager = null;

        public ResourceManager TimebargainResourceManager
        {
            get { return mebsResourceManager; }
            set { mebsResourceManager = value; }
        }

        /// <summary>
        /// 二元期权通讯类配置
        /// </summary>
        private Hashtable issueHTConfig = null;

        public Hashtable TimebargainHTConfig
        {
            get { return issueHTConfig; }
            set { issueHTConfig = value; }
        }

        /// <summary>
        /// 最近的交易日
        /// </summary>
        private string tradeDay = null;

        public string TradeDay
        {
            get { return tradeDay; }
            set { tradeDay = value; }
        }

        #endregion

        #region 构造方法

        /// <summary>
        /// Private so that instances come only from GetInstance.
        /// </summary>
        private TimebargainMemoryData()
        {
            //初始化二元期权日志对象
            mebsLogger = new Logger(ELogIdentify.TimebarginTrade);
        }

        #endregion

        /// <summary>
        /// 加载成交类实例
        /// </summary>
        /// <returns></returns>
        private volatile static TimebargainMemoryData instance = null;
        /// <summary>
        /// The volatile field is tested without the lock for the common case and again inside the
        /// lock, so concurrent first callers end up sharing one instance.
        /// </summary>
        public static TimebargainMemoryData GetInstance()
        {
            if (instance == null)
            {
                lock (typeof(TimebargainMemoryData))
                {
                    if (instance == null)
                    {
                        try
                        {
                            instance = new TimebargainMemoryData();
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

        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="result"></param>
        public void SetRetMessage(ResultVO result)
        {
            try
            {
                // The code is looked up by its decimal text, so RetCode -5 is looked up as "-5",
                // and the result replaces whatever the server put in RetMessage.
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                // If the lookup throws, RetMessage keeps its previous value and the failure is
                // only logged.
                GetInstance().mebsLogger.Error(ex.Message.ToString());
            }
        }


        /// <summary>
        /// 得到用户次数内存数据
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public UserDataVO GetUserDataInfo(string userID)
        {

            // A null or empty ID is treated as a caller error and throws, whereas an unknown ID
            // returns null.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            UserDataVO retuserReferenceData = null;
            // The Count test is only a shortcut; ContainsKey alone decides whether a value is
            // returned.
            if (htUserDataInfo.Count > 0 && htUserDataInfo.ContainsKey(userID))
            {
                retuserReferenceData = (UserDataVO)htUserDataInfo[userID];
            }
            return retuserReferenceData;
        }

        /// <summary>
        /// 当前用户的用户次数内存数据
        /// </summary>
        /// <returns></returns>
        public UserDataVO GetUserDataInfo()
        {
            // If the current user ID is null or empty, the overload above throws ArgumentException
            // instead of returning null.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 得到用户次数内存数据
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="userDataName"></param>
        /// <returns></returns>
        public object GetUserDataInfo(string userID, EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            object retuserReference = null;
            UserDataVO userDataVO = GetUserDataInfo(userID);
            // Null is returned both when the user has no entry and when the entry lacks the named
            // item, so callers cannot tell these cases apart.
            if (null != userDataVO && userDataVO.HtDataInfo.ContainsKey(userDataName))
            {
                retuserReference = userDataVO.HtDataInfo[userDataName];
            }
            return retuserReference;
        }

        /// <summary>
        /// 当前用户的用户次数内存数据
        /// </summary>
        /// <returns></returns>
        public object GetUserDataInfo(EUserDataName userDataNme)
        {
            // Like the other current-user overload, this throws when the current user ID is null
            // or empty.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID, userDataNme);
        }

        /// <summary>
        /// 获取资源字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetResourceStr(string str)
        {
            try
            {
                // Any exception, including one from an unset resource manager, falls back to
                // returning the key itself; a key missing from the resources makes GetString
                // return null instead.
                return mebsResourceManager.GetString(str);
            }
            catch (Exception)
            {
                return str;
            }
        }
    }
}

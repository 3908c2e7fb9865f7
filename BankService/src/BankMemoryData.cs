/*
 * Holds the bank module's shared state in one lazily created instance: a logger, a resource
 * manager, the communication channel that every service in this module sends its requests through,
 * and a per-user table of UserDataVO objects. Callers reach it through GetInstance.
 * BankCommunicate must be assigned before any service request, because the services dereference it
 * without a null check. The parameterless GetUserDataInfo overloads take the current user ID from
 * CommonMemoryData and delegate to the userID overloads, which return null instead of throwing
 * when nothing is stored.
 */
namespace BankService
{
    using System;
    using System.Collections;
    using System.Resources;
    using BankService.Enum;
    using CommunicateInterface.Zenvovel.Interface;
    using UtilLog.Enum;
    using UtilLog.Log;
    using BankService.VO;
    using SYSCommon;

    /// <summary>
    /// 重要：保存当前业务模块的所有静态数据及配置信息，单件模式
    /// </summary>
    public class BankMemoryData
    {
        /// <summary>
        /// 业务模块的实例信息
        /// </summary>
        private static volatile BankMemoryData instance = null;

        /// <summary>
        /// 日志实例
        /// </summary>
        private Logger bankLogger;
        /// <summary>
        /// Created in the constructor, so it is non-null from the first GetInstance call unless it
        /// is replaced through this setter.
        /// </summary>
        public Logger BankLogger
        {
            get
            {
                return bankLogger;
            }
            set
            {
                bankLogger = value;
            }
        }

        private ResourceManager bankResourceManager = null;
        public ResourceManager BankResourceManager
        {
            get
            {
                return bankResourceManager;
            }
            set
            {
                bankResourceManager = value;
            }
        }

        /// <summary>
        /// Keyed by user ID string, with UserDataVO values; the setter swaps the whole table, so
        /// later lookups see only the new table's entries.
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();
        public Hashtable HtUserDataInfo
        {
            get
            {
                return htUserDataInfo;
            }
            set
            {
                htUserDataInfo = value;
            }
        }

        /// <summary>
        /// Stays null until something assigns it through this setter.
        /// </summary>
        private ICommunicate bankCommunicate = null;
        public ICommunicate BankCommunicate
        {
            get
            {
                return bankCommunicate;
            }
            set
            {
                bankCommunicate = value;
            }
        }

        private BankMemoryData()
        {
            this.BankLogger = new Logger(ELogIdentify.BankInterface);
        }

        /// <summary>
        /// 获得单件
        /// </summary>
        public static BankMemoryData GetInstance()
        {
            //保证线程安全，双重检查锁定
            if (BankMemoryData.instance == null)
            {
                lock (typeof(BankMemoryData))
                {
                    // The second check inside the lock keeps two threads that both saw null from
                    // each creating an instance; volatile makes the published reference visible to
                    // the first, unlocked check.
                    if (BankMemoryData.instance == null)
                    {
                        try
                        {
                            BankMemoryData.instance = new BankMemoryData();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
            return BankMemoryData.instance;
        }

        /// <summary>
        /// 获得指定用户的用户数据VO
        /// </summary>
        public UserDataVO GetUserDataInfo(string userID)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }

            // Stays null for an unknown user and for an empty table alike, so callers must handle
            // a null result.
            UserDataVO userDataVO = null;

            if (this.htUserDataInfo.Count > 0)
            {
                if (this.htUserDataInfo.ContainsKey(userID))
                {
                    userDataVO = (UserDataVO)this.htUserDataInfo[userID];
                }
            }

            return userDataVO;
        }

        /// <summary>
        /// 获得当前用户的用户数据VO
        /// </summary>
        public UserDataVO GetUserDataInfo()
        {
            // A null or empty current user ID reaches the check in the called overload and raises
            // ArgumentException.
            return this.GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID);
        }

        /// <summary>
        /// 获得指定用户的用户数据
        /// </summary>
        public object GetUserDataInfo(string userID, EUserDataName userDataName)
        {
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }

            object retObj = null;

            UserDataVO userDataVO = this.GetUserDataInfo(userID);

            if (userDataVO != null)
            {
                // Keys are EUserDataName values; a missing key, a missing user and a stored null
                // all yield null, so callers cannot tell these cases apart.
                if (userDataVO.HtDataInfo.ContainsKey(userDataName))
                {
                    retObj = userDataVO.HtDataInfo[userDataName];
                }
            }

            return retObj;
        }

        /// <summary>
        /// 获得当前用户的用户数据
        /// </summary>
        public object GetUserDataInfo(EUserDataName userDataNme)
        {
            return this.GetUserDataInfo(CommonMemoryData.GetInstance().CurUserID, userDataNme);
        }
    }
}

/*
 * Holds the process-wide state that the user-info services share. The logger is created at
 * construction. The communication interface, resource manager, data table and control layout map
 * are assigned by other code through the setters. GetInstance lazily creates the single instance
 * with double-checked locking.
 */
using System;
using System.Collections.Generic;
using UtilLog.Enum;
using UtilLog.Log;
using CommunicateInterface.Zenvovel.Interface;
using System.Collections;
using System.Drawing;
using System.Resources;

namespace UserInfoService
{
    /// <summary>
    /// UserCenter内存数据类
    /// </summary>
    public class UserInfoMemoryData
    {
        private Logger userInfoLogger;
        /// <summary>
        /// 日志记录器
        /// </summary>
        public Logger UserInfoLogger
        {
            get { return userInfoLogger; }
            set { userInfoLogger = value; }
        }

        private ResourceManager userInfoResourceManager;
        /// <summary>
        /// 资源管理器
        /// </summary>
        public ResourceManager UserInfoResourceManager
        {
            get { return userInfoResourceManager; }
            set { userInfoResourceManager = value; }
        }

        /// <summary>
        /// volatile keeps the unlocked first read in GetInstance from seeing a reference to a
        /// partly constructed object.
        /// </summary>
        private static volatile UserInfoMemoryData instance;
        private ICommunicate userInfoCommunicate;

        /// <summary>
        /// 通讯接口
        /// </summary>
        public ICommunicate UserInfoCommunicate
        {
            get { return userInfoCommunicate; }
            set { userInfoCommunicate = value; }
        }

        /// <summary>
        /// Starts as an empty table, unlike the other settable members, which stay null until they
        /// are assigned.
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();

        /// <summary>
        /// 数据集合
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }

        /// <summary>
        /// 控件位置大小的配置
        /// </summary>
        public Dictionary<string, Dictionary<string, Rectangle>> ControlsRectangle { get; set; }

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to obtain an instance; the
        /// logger exists from the start, so services can log before any setter runs.
        /// </summary>
        private UserInfoMemoryData()
        {
            UserInfoLogger = new Logger(ELogIdentify.UserInfo);
        }

        public static UserInfoMemoryData GetInstance()
        {
            if (instance == null)
            {
                lock (typeof(UserInfoMemoryData))
                {
                    // This second null check inside the lock stops two threads that both passed
                    // the first check from each creating an instance.
                    if (instance == null)
                    {
                        try
                        {
                            instance = new UserInfoMemoryData();
                        }
                        catch (System.Exception e)
                        {
                            throw e;
                        }
                    }
                }
            }
            return instance;
        }
    }

}

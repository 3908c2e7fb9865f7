/*
 * Process-wide store for the direct-supply trading module. One lazily created instance holds the
 * communication channels, a logger, a resource manager and a Hashtable of per-user data keyed by
 * user ID. The form's load handler adds a UserDataVO for the current user, which GetUserDataInfo
 * later reads by that key. SetRetMessage fills a result's message from the shared error-code
 * table.
 */
using System;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using UtilLog.Log;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleService.VO;

namespace SaleService
{
    /// <summary>
    /// 直供内存数据类
    /// </summary>
    public class SaleMemoryData
    {
        #region 静态变量
        /// <summary>
        /// volatile means a thread that sees a non-null instance in the unlocked check also sees
        /// the fully constructed object.
        /// </summary>
        private static volatile SaleMemoryData instance = null;
        #endregion

        #region 成员变量
        /// <summary>
        /// 客户端通讯通道
        /// </summary>
        private ICommunicate saleCommunicate = null;
        /// <summary>
        /// 直供客户端通信通道（"SaleTrader"、"SalePurchase"、"SaleDelivery"）
        /// </summary>
        private Dictionary<string, ICommunicate> saleCommunicates = null;
        /// <summary>
        /// 日志对象
        /// </summary>
        private Logger saleLogger;
        /// <summary>
        /// 用户数据
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();
        /// <summary>
        /// 国际化
        /// </summary>
        private ResourceManager saleResourceManager = null;
        #endregion

        #region 属性
        /// <summary>
        /// 直供通讯接口
        /// </summary>
        public ICommunicate SaleCommunicate
        {
            get { return this.saleCommunicate; }
            set { this.saleCommunicate = value; }
        }

        /// <summary>
        /// 直供通讯接口（按名称）
        /// </summary>
        public Dictionary<string, ICommunicate> SaleCommunicates
        {
            get { return this.saleCommunicates; }
            set { this.saleCommunicates = value; }
        }

        /// <summary>
        /// 直供日志类
        /// </summary>
        public Logger SaleLogger
        {
            get { return this.saleLogger; }
            set { this.saleLogger = value; }
        }

        /// <summary>
        /// 直供客户端数据（用户ID -> UserDataVO）
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            get { return this.htUserDataInfo; }
            // The setter replaces the whole table, so entries added earlier, such as the one made
            // when the form loads, are no longer reachable.
            set { this.htUserDataInfo = value; }
        }

        /// <summary>
        /// 直供国际化
        /// </summary>
        public ResourceManager SaleResourceManager
        {
            get { return this.saleResourceManager; }
            set { this.saleResourceManager = value; }
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// Private so that instances come only from GetInstance. The logger exists from
        /// construction; the channels and the resource manager stay null until they are assigned.
        /// </summary>
        private SaleMemoryData()
        {
            this.saleLogger = new Logger(UtilLog.Enum.ELogIdentify.SaleTrade);
        }

        public static SaleMemoryData GetInstance()
        {
            if (instance == null)
            {
                lock (typeof(SaleMemoryData))
                {
                    // The second check stops two threads that both passed the first check from
                    // each creating an instance.
                    if (instance == null)
                    {
                        instance = new SaleMemoryData();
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
                // The message is looked up by the text form of RetCode.
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                // On any exception only its message is logged, and RetMessage keeps whatever it
                // held before.
                GetInstance().saleLogger.Error(ex.Message.ToString());
            }
        }
        #endregion

        #region 用户数据信息操作
        public UserDataVO GetUserDataInfo(string userID)
        {
            // Null or empty IDs throw rather than return null, so a null result means only that no
            // entry exists for a non-empty ID.
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            UserDataVO userData = null;
            if (htUserDataInfo.ContainsKey(userID))
            {
                // The cast throws InvalidCastException if something other than a UserDataVO was
                // stored under this key.
                userData = (UserDataVO)htUserDataInfo[userID];
            }
            return userData;
        }

        public UserDataVO GetUserDataInfo()
        {
            // Uses the logged-in user's ID, so it throws when that ID is null or empty and returns
            // null until an entry has been added for that user.
            return GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }
        #endregion
    }
}

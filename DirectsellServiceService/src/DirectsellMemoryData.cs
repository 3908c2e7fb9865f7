/*
 * Keeps process-wide state for spot trading in one lazily created instance: the communication
 * objects, a logger, per-user data keyed by user ID, and the latest trading day. Callers reach it
 * through GetInstance and read or replace each piece through properties. The class loads nothing
 * itself, so the communication objects and the trading day stay null until some caller assigns
 * them. GetUserDataInfo ties this state to the user currently logged in, and SetRetMessage fills a
 * result's message from its code.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilLog.Log;
using UtilLog.Enum;

using DirectsellService.VO;

namespace DirectsellService
{
    /// <summary>
    /// 现货应价交易内存数据容器，单件模式
    /// </summary>
    public class DirectsellMemoryData
    {
        #region 变量和属性

        /// <summary>
        /// 所有通讯类，键为 "DirectsellTrader"、"DirectsellDelivery"
        /// </summary>
        private Dictionary<string, ICommunicate> directsellCommunicates = null;

        /// <summary>
        /// 默认通讯类
        /// </summary>
        private ICommunicate directsellCommunicate = null;

        /// <summary>
        /// 日志类
        /// </summary>
        private Logger directsellLogger;

        /// <summary>
        /// 交易代码的内存数据
        /// </summary>
        private Hashtable htUserDataInfo = new Hashtable();

        /// <summary>
        /// 最近的交易日
        /// </summary>
        private string tradeDay = null;

        /// <summary>
        /// 默认通讯类
        /// </summary>
        public ICommunicate DirectsellCommunicate
        {
            get { return directsellCommunicate; }
            set { directsellCommunicate = value; }
        }

        /// <summary>
        /// 所有通讯类
        /// </summary>
        public Dictionary<string, ICommunicate> DirectsellCommunicates
        {
            // The services look up "DirectsellTrader" and "DirectsellDelivery"; the indexer
            // throws KeyNotFoundException when a name is absent.
            get { return directsellCommunicates; }
            set { directsellCommunicates = value; }
        }

        /// <summary>
        /// 日志类
        /// </summary>
        public Logger DirectsellLogger
        {
            get { return directsellLogger; }
            set { directsellLogger = value; }
        }

        /// <summary>
        /// 交易代码内存数据，用户ID到 UserDataVO
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }

        /// <summary>
        /// 最近的交易日
        /// </summary>
        public string TradeDay
        {
            get { return tradeDay; }
            set { tradeDay = value; }
        }

        #endregion

        #region 构造方法

        private DirectsellMemoryData()
        {
            // The logger is created here, under the DirectsellTrade identity, so SetRetMessage can
            // log as soon as the singleton exists.
            directsellLogger = new Logger(ELogIdentify.DirectsellTrade);
        }

        #endregion

        /// <summary>
        /// volatile makes the instance written inside the lock visible to threads doing the
        /// unlocked first check in GetInstance.
        /// </summary>
        private volatile static DirectsellMemoryData instance = null;

        /// <summary>
        /// 获得单件
        /// </summary>
        public static DirectsellMemoryData GetInstance()
        {
            if (instance == null)
            {
                lock (typeof(DirectsellMemoryData))
                {
                    // Checked again under the lock because two threads can both pass the outer
                    // check; only the first to take the lock creates the instance.
                    if (instance == null)
                    {
                        instance = new DirectsellMemoryData();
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
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                // A failed lookup is only logged; result.RetMessage keeps whatever it held before.
                directsellLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 当前用户的内存数据；没有时返回 null
        /// </summary>
        public UserDataVO GetUserDataInfo()
        {
            string userID = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
            if (string.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }
            // The Hashtable indexer returns null for an unknown key, so a user with no entry
            // yields null rather than an exception.
            return (UserDataVO)htUserDataInfo[userID];
        }
    }
}

/*
 * Holds process-wide in-memory state for the bill module through one lazily created instance: a
 * running total for each bill category, the bill logger, a resource manager, two communication
 * channels and a table of per-user data. Query services get the instance with GetInstance, send
 * requests through BillCommunicate or IssueCommunicate, and log through BillLogger. After a
 * successful query they write totals such as GageDeliveryBilltotalCount. The constructor assigns
 * only the logger, so both channels must be set through their properties before any service call
 * that uses them. User data lookups go from a user ID to a UserDataVO, then from an EUserDataName
 * to a value, and return null if either step finds nothing.
 */
using System;
using System.Collections;
using System.Resources;
using BillService.Enum;
using BillService.VO;
using CommunicateInterface.Zenvovel.Interface;
using SYSCommon;
using UtilLog.Enum;
using UtilLog.Log;

namespace BillService
{
    /// <summary>
    /// 仓单内存数据
    /// </summary>
    public class BillMemoryData
    {
        //未注册仓单总数
        private long unRegisterBilltotalCount;
        //注册仓单总数
        private long registerBillTotalCount;
        //融资仓单总数
        private long financingBillTotalCount;
        //转让仓单总数
        private long sellBillTotalCount;
        //交收仓单总数
        private long deliveryBillTotalCount;
        //冻结仓单总数
        private long frozenBillTotalCount;
        //托管仓单总数
        private long trusteeshipBillTotalCount;
        //发行总数
        private long issueBillTotalCount;
        //外部申请仓单总数
        private long outBillApplyTotalCount;
        //转出仓单总数
        private long outBillTotalCount;
        //抵顶交收总数
        private long gageDeliveryBilltotalCount;

        //仓单日志记录对象
        private Logger billLogger;
        //仓单资源消息对象
        private ResourceManager billResourceManager;
        //仓单内存数据对象
        private static volatile BillMemoryData instance;
        //仓库通讯对象(用于仓单类接口)
        private ICommunicate billCommunicate;
        //交收信息对象(用于交收类接口)
        private ICommunicate issueCommunicate;

        //用户信息内存数据
        private Hashtable htUserDataInfo = new Hashtable();


        /// <summary>
        /// 构造方法
        /// </summary>
        private BillMemoryData()
        {
            // Assigned in the constructor so the logger exists as soon as the instance does. Every
            // service catch block calls GetInstance().BillLogger.Error and relies on it being set.
            BillLogger = new Logger(ELogIdentify.Bill);
        }


        /// <summary>
        /// 获取单件实例
        /// </summary>
        /// <returns>单件实例</returns>
        public static BillMemoryData GetInstance()
        {
            // This first check runs without the lock, so once the instance exists, callers on any
            // thread return it without waiting. The field is volatile, so a thread here sees the
            // reference that the creating thread published.
            if (BillMemoryData.instance == null)
            {
                // Two threads that both saw null at the outer check enter this block one at a
                // time.
                lock (typeof(BillMemoryData))
                {
                    // The second thread to enter finds the instance already created and skips
                    // construction. This is the only place the private field is assigned, so at
                    // most one instance is stored.
                    if (BillMemoryData.instance == null)
                    {
                        try
                        {
                            BillMemoryData.instance = new BillMemoryData();                           
                        }
                        catch (Exception e)
                        {
                            // If construction fails, instance stays null and a later GetInstance
                            // call tries again.
                            throw e;
                        }
                       
                    }
                }
            }
            
            // Every call after the first returns the same object, so totals, channels and the user
            // table are shared by all services and threads.
            return BillMemoryData.instance;
        }


        /// <summary>
        /// 获取指定用户的用户信息内存数据
        /// </summary>
        /// <param name="userID">用户ID的值</param>
        /// <returns>指定用户的用户信息内存数据</returns>
        public UserDataVO GetUserDataInfo(string userID)
        {
            // A null or empty ID throws instead of counting as a miss. The current-user overloads
            // therefore also throw when CurUserID is null or empty.
            if (String.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }

            UserDataVO userDataVO = null;
            
            // Returns null when the user has no entry. The stored value is cast to UserDataVO, so
            // anything else placed in the table makes this lookup throw InvalidCastException.
            if (htUserDataInfo.Count > 0 && htUserDataInfo.ContainsKey(userID))
            {
                userDataVO = (UserDataVO)htUserDataInfo[userID];
            }

            return userDataVO;
        }


        /// <summary>
        /// 获取当前用户的用户信息内存数据
        /// </summary>
        /// <returns>当前用户的用户信息内存数据</returns>
        public UserDataVO GetUserDataInfo()
        {
            // Reads CurUserID from the shared CommonMemoryData instance on each call, so the
            // result follows whichever user is current at that moment.
            return this.GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID);
        }


        /// <summary>
        /// 获取指定用户指定用户数据的值
        /// </summary>
        /// <param name="userID">用户ID的值</param>
        /// <param name="userDataName">用户数据名称</param>
        /// <returns>指定用户指定用户数据的值，没有返回null</returns>
        public object GetUserDataInfo(string userID, EUserDataName userDataName)
        {
            if (String.IsNullOrEmpty(userID))
            {
                throw new ArgumentException("获取用户内存数据出错，userID参数不能为空！！！");
            }

            object returnValue = null;

            // Second step of the lookup: an EUserDataName key is looked up in the user's
            // HtDataInfo table. For example, a known user whose HtDataInfo lacks the requested
            // name yields null, the same result as an unknown user.
            UserDataVO userDataVO = GetUserDataInfo(userID);

            if (userDataVO != null && userDataVO.HtDataInfo.ContainsKey(userDataName))
            {
                // A key stored with a null value also returns null, so callers cannot tell it
                // apart from a missing key.
                returnValue = userDataVO.HtDataInfo[userDataName];
            }
            
            return returnValue;            
        }


        /// <summary>
        /// 获取当前用户指定用户数据的值
        /// </summary>
        /// <param name="userDataNme">用户数据名称</param>
        /// <returns>当前用户指定用户数据的值，没有返回null</returns>
        public object GetUserDataInfo(EUserDataName userDataNme)
        {
            // Passes CurUserID to the two-argument overload, which throws ArgumentException when
            // the current user ID is null or empty.
            return this.GetUserDataInfo(SYSCommon.CommonMemoryData.GetInstance().CurUserID,userDataNme);
        }


        #region 属性

        /// <summary>
        /// 未注册仓单总数【get,set】
        /// </summary>
        public long UnRegisterBilltotalCount
        {
            get { return unRegisterBilltotalCount; }
            set { unRegisterBilltotalCount = value; }
        }

        
        /// <summary>
        /// 注册仓单总数【get,set】
        /// </summary>
        public long RegisterBillTotalCount
        {
            get { return registerBillTotalCount; }
            set { registerBillTotalCount = value; }
        }


        /// <summary>
        /// 转出仓单总数【get,set】
        /// </summary>
        public long OutBillTotalCount
        {
            get { return outBillTotalCount; }
            set { outBillTotalCount = value; }
        }


        /// <summary>
        /// 外部申请总数【get,set】
        /// </summary>
        public long OutBillApplyTotalCount
        {
            get { return outBillApplyTotalCount; }
            set { outBillApplyTotalCount = value; }
        }


        /// <summary>
        /// 发行总数【get,set】
        /// </summary>
        public long IssueBillTotalCount
        {
            get { return issueBillTotalCount; }
            set { issueBillTotalCount = value; }
        }


        /// <summary>
        /// 托管仓单总数【get,set】
        /// </summary>
        public long TrusteeshipBillTotalCount
        {
            get { return trusteeshipBillTotalCount; }
            set { trusteeshipBillTotalCount = value; }
        }
        

        /// <summary>
        /// 冻结仓单总数【get,set】
        /// </summary>
        public long FrozenBillTotalCount
        {
            get { return frozenBillTotalCount; }
            set { frozenBillTotalCount = value; }
        }


        /// <summary>
        /// 交收仓单总数【get,set】
        /// </summary>
        public long DeliveryBillTotalCount
        {
            get { return deliveryBillTotalCount; }
            set { deliveryBillTotalCount = value; }
        }


        /// <summary>
        /// 转让仓单总数【get,set】
        /// </summary>
        public long SellBillTotalCount
        {
            get { return sellBillTotalCount; }
            set { sellBillTotalCount = value; }
        }


        /// <summary>
        /// 融资仓单总数【get,set】
        /// </summary>
        public long FinancingBillTotalCount1
        {
            get { return financingBillTotalCount; }
            set { financingBillTotalCount = value; }
        }
        

        /// <summary>
        /// 抵顶交收总数【get,set】
        /// </summary>
        public long GageDeliveryBilltotalCount
        {
            // Set by GageDeliveryBillQueryService to the server's TotalCount after a successful
            // query, on the caller's thread or a pool thread. It holds the latest query's total,
            // not a running sum.
            get { return gageDeliveryBilltotalCount; }
            set { gageDeliveryBilltotalCount = value; }
        }
        

        /// <summary>
        /// 仓单日志记录对象【get,set】
        /// </summary>
        public Logger BillLogger
        {
            get { return billLogger; }
            set { billLogger = value; }
        }


        /// <summary>
        /// 仓单资源消息对象【get,set】
        /// </summary>
        public ResourceManager BillResourceManager
        {
            get { return billResourceManager; }
            set { billResourceManager = value; }
        }


        /// <summary>
        /// 仓单通讯对象【get,set】
        /// </summary>
        public ICommunicate BillCommunicate
        {
            // Bill-type services cast this channel's responses to the response type they expect. A
            // different response type throws InvalidCastException, which their wrappers catch and
            // log.
            get { return billCommunicate; }
            set { billCommunicate = value; }
        }


        /// <summary>
        /// 交收通讯对象【get,set】
        /// </summary>
        public ICommunicate IssueCommunicate
        {
            // The Issue* services send caller-built requests through this channel unchanged.
            get { return issueCommunicate; }
            set { issueCommunicate = value; }
        }
        

        /// <summary>
        /// 用户信息内存数据【get,set】
        /// </summary>
        public Hashtable HtUserDataInfo
        {
            // The setter swaps the whole per-user store at once. GetUserDataInfo reads whichever
            // table is current when it is called.
            get { return htUserDataInfo; }
            set { htUserDataInfo = value; }
        }

        #endregion


    }
}

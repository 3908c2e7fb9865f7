/*
 * Process-wide singleton holding the communication channel used for user messages. GetInstance
 * creates it lazily, and the private constructor blocks any other instances.
 */
using CommunicateInterface.Zenvovel.Interface;

namespace UserMessageService
{
    /// <summary>
    /// 用户消息内存数据类
    /// </summary>
    public class UserMessageMemoryData
    {
        #region 静态变量
        /// <summary>
        /// volatile, so a thread reading it outside the lock sees a fully constructed object.
        /// </summary>
        private static volatile UserMessageMemoryData instance = null;
        #endregion

        #region 成员变量
        /// <summary>
        /// 客户端通讯通道
        /// </summary>
        private ICommunicate userMessageCommunicate = null;
        #endregion

        #region 属性
        /// <summary>
        /// 用户消息通讯接口，由插件的 GetForm 每次调用时设置
        /// </summary>
        public ICommunicate UserMessageCommunicate
        {
            get { return this.userMessageCommunicate; }
            // No locking here; the last assignment wins.
            set { this.userMessageCommunicate = value; }
        }
        #endregion

        #region 静态方法
        private UserMessageMemoryData()
        {
        }

        public static UserMessageMemoryData GetInstance()
        {
            if (instance == null)
            {
                lock (typeof(UserMessageMemoryData))
                {
                    // Checked again inside the lock, because another thread may have created the
                    // instance while this one waited.
                    if (instance == null)
                    {
                        instance = new UserMessageMemoryData();
                    }
                }
            }
            return instance;
        }
        #endregion
    }
}

/*
 * Keeps one process-wide holder for the report module's communication channel and logger, created
 * lazily through GetInstance with double-checked locking on the volatile instance field. The
 * private constructor creates the logger once. The channel starts null and must be assigned before
 * anyone uses it. SetRetMessage fills a result's message from the error-code table, and if that
 * lookup throws it logs the exception message instead of passing it on.
 */
using System;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilLog.Log;

namespace ReportService
{
    /// <summary>
    /// 报表内存数据类
    /// </summary>
    public class ReportMemoryData
    {
        #region 静态变量
        private static volatile ReportMemoryData instance = null;
        #endregion

        #region 成员变量
        /// <summary>
        /// 客户端通讯通道
        /// </summary>
        private ICommunicate reportCommunicate = null;
        /// <summary>
        /// 日志对象
        /// </summary>
        private Logger reportLogger;
        #endregion

        #region 属性
        /// <summary>
        /// 报表通讯接口，由插件的 GetForm 每次调用时设置
        /// </summary>
        public ICommunicate ReportCommunicate
        {
            get { return this.reportCommunicate; }
            set { this.reportCommunicate = value; }
        }

        /// <summary>
        /// 报表日志类
        /// </summary>
        public Logger ReportLogger
        {
            get { return this.reportLogger; }
            set { this.reportLogger = value; }
        }
        #endregion

        #region 静态方法
        private ReportMemoryData()
        {
            this.reportLogger = new Logger(UtilLog.Enum.ELogIdentify.Report);
        }

        public static ReportMemoryData GetInstance()
        {
            // The outer check skips locking once the instance exists; the inner check stops two
            // threads that both passed the outer check from building two instances.
            if (instance == null)
            {
                lock (typeof(ReportMemoryData))
                {
                    if (instance == null)
                    {
                        instance = new ReportMemoryData();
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
                // The message is looked up by the return code's text form, so a RetCode of -1
                // looks up "-1".
                result.RetMessage = SYSCommon.Library.SysErrorCode.GetErrorMessageByErrorCode(result.RetCode.ToString());
            }
            catch (Exception ex)
            {
                GetInstance().reportLogger.Error(ex.Message.ToString());
            }
        }
        #endregion
    }
}

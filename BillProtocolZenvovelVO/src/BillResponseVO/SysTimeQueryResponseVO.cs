/*
 * Receives the reply to the system-time query as a single result object that carries the current
 * time and date strings. The field starts as null and has no setter. SetProtocolName uses the
 * systime_query name, matching SysTimeQueryRequestVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 系统时间查询 应答VO
    /// </summary>
    public class SysTimeQueryResponseVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.SysTimeQueryResultVO RESULT = null;

        /// <summary>
        /// 系统时间查询 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.SysTimeQueryResultVO Result
        {
            get { return RESULT; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.systime_query.ToString();
        }
    }
}

/*
 * Builds the system-time query request from two raw strings, U and SI. SetProtocolName supplies
 * EProtocolName.systime_query. ToString writes a banner line followed by the two tags.
 * GetResponseVO pairs the request with SysTimeQueryResponseVO, which sets the same protocol name,
 * so both banner lines agree.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReportProtocol.Zenvovel.VO.ReportResponseVO;

namespace ReportProtocol.Zenvovel.VO.ReportRequestVO
{
    /// <summary>
    /// 系统时间查询请求VO
    /// </summary>
    public class SysTimeQueryRequestVO : RequestVO
    {
        #region 变量
        //子节点
        private string U, SI;
        #endregion

        #region Get和Set方法
        /// <summary>
        /// 交易编号
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }

        /// <summary>
        /// 交易系统登录成功后获得的会话编号
        /// </summary>
        public long SessionID
        {
            // SI keeps the text form and is converted back on each read, so setting 12345 stores
            // "12345".
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        #endregion

        /// <summary>
        /// 获得系统时间查询返回VO
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new SysTimeQueryResponseVO();
        }

        /// <summary>
        /// 获得是否使用安全连接通道标识
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 装载请求协议名
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.systime_query.ToString();
        }

        /// <summary>
        /// 获得请求协议文本
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("##########" + protocolName + "##########\r\n");
            // Only U and SI are sent, in this order; an unset field still emits an empty tag pair
            // such as <U></U>, because concatenating a null string adds nothing.
            s.Append(@"<U>" + U + "</U>");
            s.Append(@"<SI>" + SI + "</SI>");
            return s.ToString();
        }
    }
}

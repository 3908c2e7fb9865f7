/*
 * Builds the request that asks the trade system for its time. UserID and EncryptCode set their
 * string fields directly, while SessionID is taken as a long and kept as text. ToString writes U,
 * SI and EC after a banner carrying the systime_query name that SetProtocolName stores.
 * GetResponseVO supplies an empty SysTimeQueryResponseVO, and IsSafeCommunicateUrl returns true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 系统时间查询请求VO
    /// </summary>
    public class SysTimeQueryRequestVO : RequestVO
    {
        #region 变量
        //子节点
        private string U, SI, EC;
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
            // The value is held as text: setting 1024 stores "1024" in SI, and the getter converts
            // it back through ConvertType.StrToLong. Reading SessionID before any set passes a
            // null string to that converter.
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 加密字段
        /// </summary>
        public string EncryptCode
        {
            set { EC = value; }
            get { return EC; }
        }
        #endregion

        /// <summary> 通过TradeID获得系统时间查询返回VO
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // Returns a new response object on each call.
            return new SysTimeQueryResponseVO();
        }

        /// <summary> 获得获得是否使用安全连接通道标识。安全连接通道为https，通过http协议端口访问
        /// </summary>
        /// <returns></returns>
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
        /// <returns></returns>
        public override string ToString()
        {
            // 请求VO文本
            StringBuilder s = new StringBuilder();

            s.Append("##########" + protocolName + "##########\r\n");
            // The three fields have no initializer and default to null, which concatenation turns
            // into an empty element, for example "<U></U>" when UserID was never set. With
            // SessionID set to 7, the session element reads "<SI>7</SI>".
            s.Append(@"<U>" + U + "</U>");
            s.Append(@"<SI>" + SI + "</SI>");
            s.Append(@"<EC>" + EC + "</EC>");
            return s.ToString();
        }
    }
}

#region

using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using UtilCommon;

#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    /// <summary>
    /// 对方交易员（特别会员）查询请求
    /// </summary>
    public class EspecialMemberQueryRequestVO : RequestVO
    {
        #region 请求字段

        /// <summary>
        /// 交易员账号
        /// </summary>
        private String U;

        /// <summary>
        /// 是否只取默认的对方交易员
        /// </summary>
        private String IGD;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        #endregion

        #region 获得关联应答VO

        /// <summary>
        /// Each call returns a new response object to receive the reply.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new EspecialMemberQueryResponseVO();
        }

        #endregion

        #region 是否需要安全通讯

        public override bool IsSafeCommunicateUrl()
        {
            // The return value is constant, so this query is always sent as secure communication.
            return true;
        }

        #endregion

        #region 属性与赋值函数

        /// <summary>
        /// 交易员账号
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 是否只取默认的对方交易员
        /// </summary>
        public short IsGetDefault
        {
            // The flag is a short held as text. Setting 1 stores "1" and dumps as <IGD>1</IGD>.
            get { return ConvertType.StrToShort(IGD); }
            set { IGD = value.ToString(); }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        #endregion

        #region 设置协议名

        protected override void SetProtocolName()
        {
            // The protocol name is otherfirm_query, which is not derived from the class name.
            this.protocolName = EProtocolName.otherfirm_query.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // This is a debug dump: a header line, then one tag per field named exactly as the
            // field. Unset fields appear as empty tags.
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName + "##########\r\n");
            stb.Append("<U>" + U + "</U>");
            stb.Append("<IGD>" + IGD + "</IGD>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }

        #endregion
    }
}

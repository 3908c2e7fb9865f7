/*
 * Builds the banks-info query request from an account code and a session ID. SetProtocolName
 * stores the name taken from EProtocolName.banks_info_query, GetResponseVO supplies an empty
 * BanksInfoQueryResponseVO for the reply, and ToString renders a header line with the protocol
 * name followed by the U and SI elements.
 */
namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    using System.Text;
    using UtilCommon;
    using BankProtocol.Zenvovel.VO.BankResponseVO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;

    /// <summary>
    /// 签约银行信息查询请求
    /// <remarks>
    /// 签约银行信息查询接口：查询市场与所有签约银行的信息
    /// </remarks>
    /// </summary>
    public class BanksInfoQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;

        /// <summary>
        /// 获取或设置资金账户编码
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            // The setter calls ToString on the incoming value, so assigning null throws a
            // NullReferenceException instead of storing null.
            set { this.U = value.ToString(); }
        }
        /// <summary>
        /// 获取或设置会话ID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            // The session ID is kept as decimal text. For example, 900123 is stored as "900123"
            // and read back through ConvertType.StrToLong.
            set { this.SI = value.ToString(); }
        }

        /// <summary>
        /// 判断调用URL是否是安全的
        /// </summary>
        /// <returns>true 安全; false 非安全</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true in every case, without looking at any field.
            return true;
        }
        /// <summary>
        /// 获取签约银行信息查询的响应VO
        /// </summary>
        /// <returns>签约银行信息查询的响应VO</returns>
        public override ResponseVO GetResponseVO()
        {
            return new BanksInfoQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名称的protected方法
        /// </summary>
        protected override void SetProtocolName()
        {
            // Enum ToString yields the member name, so protocolName becomes "banks_info_query".
            protocolName = EProtocolName.banks_info_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder xmlString = new StringBuilder();
            // Example output: "##########banks_info_query##########\r\nA01900123" with the values
            // wrapped in their U and SI tags. The header line ends with CRLF, so the tags start on
            // a second line.
            xmlString.Append("##########" + this.protocolName + "##########\r\n");
            xmlString.Append("<U>" + this.U + "</U>");
            xmlString.Append("<SI>" + this.SI + "</SI>");
            return xmlString.ToString();
        }
    }
}

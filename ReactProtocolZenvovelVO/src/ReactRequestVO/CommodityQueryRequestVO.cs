/*
 * Describes one commodity-query request. It holds the customer number, commodity code and session
 * value as strings, and names its protocol through SetProtocolName. GetResponseVO hands back a
 * fresh CommodityQueryResponseVO as the object for the matching reply. ToString writes a header
 * line and then the three values between tags.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
	/// <summary>
    /// <功能>客户品种信息查询请求协议字段结构</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class CommodityQueryRequestVO : RequestVO
	{
        private String U;			//客户号
        private String COI;       //品种代码("ALL"或不填则返回所有品种信息)
        /// <summary>
        /// Held as text; the SessionID property converts it in both directions.
        /// </summary>
        private String SI;

		public override ResponseVO GetResponseVO()
		{
            return new CommodityQueryResponseVO();
		}

		/// <summary>
		/// Constant true for this request type; no field affects the answer.
		/// </summary>
		public override Boolean IsSafeCommunicateUrl()
		{
			return true;
		}
		
		protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.commodity_query.ToString();
		}
		
		public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("##########" + this.protocolName + "##########\r\n");
			sbTmp.Append("<U>" + this.U + "</U>");
			sbTmp.Append("<COI>" + this.COI + "</COI>");
			sbTmp.Append("<SI>" + this.SI + "</SI>");
			return sbTmp.ToString();
		}
				
        /**
        * <功能>用户名</功能>
        * @return String 当前用户
        */
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }
        
        /**
        * <功能>品种代码("ALL"或不填则返回所有品种信息)</功能>
        * @return String 品种代码
        */
        public String CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        public long SessionID
        {
            // Parsed on each read through ConvertType.StrToLong; setting 42 stores "42".
            get { return ConvertType.StrToLong(SI); }
            set { this.SI = value.ToString(); }
        }
	}
}

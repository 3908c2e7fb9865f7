/*
 * Describes a customer-position query request. The customer number, session value and last-query
 * time are kept as strings, and the protocol name comes from the hold_query enum member.
 * GetResponseVO supplies a new HoldQueryResponseVO for the reply, and ToString writes a header
 * line followed by the tags.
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
    /// <功能>客户持仓查询请求协议字段结构</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class HoldQueryRequestVO : RequestVO
	{
        private String U;			//客户号
        private String UT;		//上次查询时间(格式:YYYYMMDDHH24MISS 精确到秒)
        private String SI;

		public override ResponseVO GetResponseVO()
		{
            // Each call builds a new response object, so none is shared between calls.
            return new HoldQueryResponseVO();
		}

		public override Boolean IsSafeCommunicateUrl()
		{
			return true;
		}
		
        /// <功能>设置协议的名称</功能>
		protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.hold_query.ToString();
		}
		
		/// <功能>得到协议内容</功能> 
		public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("##########" + this.protocolName + "##########\r\n");
			sbTmp.Append("<U>" + this.U + "</U>");
			// Tags go out as U, SI, UT, which differs from the field declaration order.
			sbTmp.Append("<SI>" + this.SI + "</SI>");
			sbTmp.Append("<UT>" + this.UT + "</UT>");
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
        * <功能>上次持仓流水号</功能>
        * @return long 当前最后持仓流水号
        */
        public long SessionID
        {
            // Parsed from the stored text on every read; the setter stores the decimal string of
            // the long.
            get { return ConvertType.StrToLong(SI); }
            set { this.SI = value.ToString(); }
        }
        
        /**
        * <功能>上次查询时间(格式:YYYYMMDDHH24MISS 精确到秒)</功能>
        * @return String 返回上次查询时间
        */
        public String UpdateTime
        {
            get { return UT; }
            set { UT = value; }
        }
	}
}

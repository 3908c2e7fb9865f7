/*
 * Request value objects for the issue subsystem, each derived from RequestVO. Each class keeps
 * short-named private string fields behind readable properties, returns its matching response
 * object from GetResponseVO, reports true from IsSafeCommunicateUrl, and sets protocolName from an
 * EProtocolName member in SetProtocolName. Three of the four classes override ToString to print a
 * header with the protocol name followed by each field wrapped in a tag named after that field.
 * IssueTrustapplyRevokeRequestVO keeps the base ToString.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
	/// <summary>
	/// 撤销历史申请
	/// </summary>
	public class IssueTrustapplyRevokeRequestVO : RequestVO
	{
		#region 变量定义
		/// <summary>
		/// Every field starts as an empty string, so a property that was never set reads as empty
		/// rather than null.
		/// </summary>
		private string U = string.Empty;	    // 用户名
        private string AI = string.Empty;	// 申请编码
        private string SI = string.Empty;   //  sessionId
		#endregion

		#region 属性
		public string UserID
		{
			get { return U;} 
			set { U = value;} 
		}

        public string ApplyID
		{
			get { return AI;} 
			set { AI = value;} 
		}

        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }
		#endregion

		#region 重写方法
		/// <summary>
		/// Creates a new IssueTrustapplyRevokeResponseVO on each call, which ties this request to
		/// that response type.
		/// </summary>
		public override ResponseVO GetResponseVO()
		{
            return new IssueTrustapplyRevokeResponseVO();
		}


		public override bool IsSafeCommunicateUrl()
		{
			return true;
		}

		/// <summary>
		/// Calling ToString on an enum value yields the member name, so protocolName becomes
		/// "issue_trustapply_revoke".
		/// </summary>
		protected override void SetProtocolName()
		{
            protocolName = EProtocolName.issue_trustapply_revoke.ToString();
		}
		#endregion
		
		#region 构造函数
		public IssueTrustapplyRevokeRequestVO()
		{
		}
		#endregion
	}









	/// <summary>
	/// 申请提货
	/// </summary>
	public class IssueSubmitNumRequestVO : RequestVO
	{
        #region 变量定义
        /// <summary>
        /// The short field names are the tag names that ToString writes, so renaming a field
        /// changes the printed output only if ToString is changed with it.
        /// </summary>
        private string U = string.Empty;	    // 用户名
        private string DAI = string.Empty;	// 提货编码
        private string SI = string.Empty;   //  sessionId
        private string N = string.Empty;   //   编号类型
        #endregion

        #region 属性
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }


        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }



        /// <summary>
        /// SelectNo reads and writes field N, which ToString prints as the N tag.
        /// </summary>
        public string SelectNo
        {
            get { return N; }
            set { N = value; }
        }
        #endregion

        #region 重写方法
        public override ResponseVO GetResponseVO()
        {
            return new IssueSubmitNumResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            // Uses the submit_num member, so protocolName becomes "submit_num".
            protocolName = EProtocolName.submit_num.ToString();
        }
        /// <summary>
        /// Tags are written in the order U, DAI, N, SI, which differs from the declaration order,
        /// where SI comes before N. For example, U="a", DAI="1", N="2", SI="s" gives
        /// "##########submit_num##########" and CRLF, then
        /// "&lt;U&gt;a&lt;/U&gt;&lt;DAI&gt;1&lt;/DAI&gt;&lt;N&gt;2&lt;/N&gt;&lt;SI&gt;s&lt;/SI&gt;"
        /// with no separators. Values are inserted unchanged.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<DAI>" + DAI + "</DAI>");
            sb.Append("<N>" + N + "</N>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
		#endregion

        #region 构造函数
        public IssueSubmitNumRequestVO()
        {
        }
        #endregion
	}




    /// <summary>
    /// 比例配售策略查询
    /// </summary>
    public class IssueRatioassignQueryRequestVO : RequestVO
    {
        #region 变量定义
        /// <summary>
        /// Only a user name and a session id are carried; the query takes no other parameters.
        /// </summary>
        private string U = string.Empty;	    // 用户名
        private string SI = string.Empty;   //  sessionId
        #endregion

        #region 属性
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }
        #endregion

        #region 重写方法
        public override ResponseVO GetResponseVO()
        {
            return new IssueRatioassignQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_ratioassign_query.ToString();
        }

        /// <summary>
        /// Uses the same layout as the other ToString overrides: a header line, then the U and SI
        /// tags with no separators between them.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
        #endregion

        #region 构造函数
        public IssueRatioassignQueryRequestVO()
        {
        }
        #endregion
    }

	/// <summary>
	/// 用户期转现交易记录查询
	/// </summary>
    public class IssueRadiotradeQueryRequestVO : RequestVO
	{
		#region 变量定义
		private string U = string.Empty;	    // 用户名
		#endregion

        #region 属性
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// This field is declared inside the properties region, unlike the other classes, but it
        /// starts as an empty string just like the rest.
        /// </summary>
        private string SI = string.Empty;   //  sessionId

        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }
        #endregion

        #region 重写方法
        public override ResponseVO GetResponseVO()
        {
            return new IssueRadiotradeQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_radiotrade_query.ToString();
        }

        /// <summary>
        /// Prints the "issue_radiotrade_query" header and CRLF, followed by the U and SI tags.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
        #endregion

        #region 构造函数
        public IssueRadiotradeQueryRequestVO()
        {
        }
        #endregion
	}
}

/*
 * Carries only a user code and a session number for querying guarantee requests and renders them
 * as a header line plus two tags. GetResponseVO pairs it with
 * SaleSpecassignConfirmQueryResponseVO. SetProtocolName stores specassignupload_query, the same
 * name that response class stores, so the two header lines agree. IsSafeCommunicateUrl asks for a
 * secure connection.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 查询担保请求确认VO
    /// </summary>
    public class SalesPecassignConfirmQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Both fields start as string.Empty, so a query built without setting them still produces
        /// &lt;U&gt;&lt;/U&gt;&lt;SI&gt;&lt;/SI&gt; and getters never return null.
        /// </summary>
        private string U = string.Empty;
        private string SI = string.Empty;

        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                U= value;
            }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get
            {
                return SI;
            }
            set
            {
                SI= value;
            }
        }

        /// <summary>
        /// 方法名：GetResponseVO
        /// 功能：返回响应VO
        /// 参数说明：无参数
        /// 返回：ResponseVO
        /// 创建日期： 2010-09-2
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // Each call returns a new SaleSpecassignConfirmQueryResponseVO; keep this in step with
            // the protocol name below when either changes.
            return new SaleSpecassignConfirmQueryResponseVO();
        }

        /// <summary>
        /// 方法名：IsSafeCommunicateUrl
        /// 功能：是否需要安全连接https
        /// 参数说明：无参数
        /// 返回：bool
        /// 创建日期： 2010-09-2
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 方法名：SetProtocolName
        /// 功能：设置协议名称
        /// 参数说明：无参数
        /// 返回：void
        /// 创建日期： 2010-09-2
        /// </summary>
        protected override void SetProtocolName()
        {
            // The enum member is specassignupload_query rather than a confirm-query name, and
            // SaleSpecassignConfirmQueryResponseVO uses that same member, so both sides of the
            // call print one matching name.
            protocolName = EProtocolName.specassignupload_query.ToString();
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2010-09-2
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Tags are written in the order U then SI with no separator. For example, UserID "a"
            // and SessionID "9" give the header line followed by <U>a</U><SI>9</SI>.
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            Data.Append("<U>" + UserID + "</U>");
            Data.Append("<SI>" + SessionID + "</SI>");
            return Data.ToString();
        }
    }
}

/*
 * Holds the user and session identifiers for a virtual-bill query and links the query to its reply
 * type and protocol name. GetResponseVO returns a new SaleVirtualBillQueryResponseVO.
 * SetProtocolName stores issue_virtual_bill_query, the same member the reply class stores.
 * ToString gives a framed header line and the two values, each wrapped in a tag named after its
 * field.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.SaleRequestVO
{
    /// <summary>
    /// 交收仓单查询 请求VO
    /// </summary>
    public class SaleVirtualBillQueryRequestVO : RequestVO
    {
        #region 属性
        #region  请求VO
        /// <summary>
        /// Backing fields for UserID and SessionID. Both start as empty strings, and the setters
        /// store any value without validation.
        /// </summary>
        private string U = string.Empty;
        private string SI = string.Empty;

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                U = value;
            }
        }
        /// <summary>
        /// 用户登录sessionID
        /// </summary>
        public string SessionID
        {
            get
            {
                return SI;
            }
            set
            {
                SI = value;
            }
        }
        #endregion  请求VO
        #endregion  属性


        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)
        /// <summary>
        /// 构造函数
        /// </summary>
        public SaleVirtualBillQueryRequestVO()
        { }

        /// <summary>
        /// 获得应答VO(基类虚方法实现)
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Each call hands back a separate, newly built reply object.
            return new Zenvovel.VO.SaleResponseVO.SaleVirtualBillQueryResponseVO();
        }

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_virtual_bill_query.ToString();
        }

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            // Example: UserID "u1" and SessionID "s1" give the framed issue_virtual_bill_query
            // header, CRLF, then <U>u1</U><SI>s1</SI>.
            strRev.Append("##########" + protocolName + "##########\r\n");
            strRev.Append("<U>" + U + "</U>");
            strRev.Append("<SI>" + SI + "</SI>");
            return strRev.ToString();
        }

        /// <summary>
        /// 是否是安全的通讯地址
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true for every instance.
            return true;
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

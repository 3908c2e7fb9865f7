/*
 * Holds the user and session identifiers for a delivery query and pairs the query with its reply
 * type and protocol name. GetResponseVO yields a new SaleDeliveryQueryResponseVO. SetProtocolName
 * stores issue_delivery_query, the same member the reply class stores, so request and reply show
 * one name. ToString gives a header line followed by the two values, each in a tag named after its
 * backing field.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.SaleRequestVO
{
    /// <summary>
    /// 交收配送查询 请求VO
    /// </summary>
    public class SaleDeliveryQueryRequestVO : RequestVO
    {
        #region 属性
        #region  请求VO
        /// <summary>
        /// Backing fields for UserID and SessionID. Both begin as empty strings and take any value,
        /// null included, without validation.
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
        public SaleDeliveryQueryRequestVO()
        { }

        /// <summary>
        /// 获得应答VO(基类虚方法实现)
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new Zenvovel.VO.SaleResponseVO.SaleDeliveryQueryResponseVO();
        }

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_delivery_query.ToString();
        }

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            // Example: with UserID "u1" and SessionID "s1", the text is the framed
            // issue_delivery_query header, then CRLF, then <U>u1</U><SI>s1</SI>.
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
            // Returns true no matter what the fields contain.
            return true;
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

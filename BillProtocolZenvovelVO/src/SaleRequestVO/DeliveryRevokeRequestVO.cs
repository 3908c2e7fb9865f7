/*
 * Holds the user, session and delivery-application identifiers for a revoke request and links that
 * request to its reply. Callers set the three string properties. GetResponseVO supplies a fresh
 * DeliveryRevokeResponseVO, and SetProtocolName stores issue_delivery_revoke in protocolName, the
 * same member the reply class stores, so both sides print one name. ToString joins the header and
 * the user and session values into one text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.SaleRequestVO
{
    /// <summary>
    ///撤销交收申请 请求VO
    /// </summary>
    public class DeliveryRevokeRequestVO : RequestVO
    {
        #region 属性
        #region  请求VO
        /// <summary>
        /// Backing fields for UserID, SessionID and DeliveryApplyID. They start as empty strings,
        /// and the setters store whatever they are given, null or blank included, with no checks.
        /// </summary>
        private string U = string.Empty;
        private string SI = string.Empty;
        private string DAI = string.Empty;

        /// <summary>
        /// 申请配送ID
        /// </summary>
        public string DeliveryApplyID
        {
            get
            {
                return DAI;
            }
            set
            {
                DAI = value;
            }
        }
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
        public DeliveryRevokeRequestVO()
        { }

        /// <summary>
        /// 获得应答VO(基类虚方法实现)
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Builds a new reply object on every call, so no reply state carries over from one
            // request to the next.
            return new Zenvovel.VO.SaleResponseVO.DeliveryRevokeResponseVO();
        }

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_delivery_revoke.ToString();
        }

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            // The header is protocolName framed by ten '#' characters on each side and closed by
            // CRLF. The value tags after it follow one another with no separator.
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
            // Returns true for every instance, whatever the fields hold.
            return true;
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

/*
 * Collects nine text inputs of a trade-area management request and ties them to a reply type and
 * protocol name. Callers fill the properties, which store values as plain strings with no parsing,
 * even for the quantity figures. GetResponseVO returns a new SaleExchangeManageResponseVO.
 * SetProtocolName stores issue_exchange_manage, matching the reply class. ToString writes a framed
 * header line, then every field in declaration order inside tags named after the fields.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.SaleRequestVO
{
    /// <summary>
    /// 商品货款交易专区管理 请求VO
    /// </summary>
    public class SaleExchangeManageRequestVO:RequestVO
    {
        #region 属性
        #region  请求VO
        /// <summary>
        /// Backing fields for the nine properties below. All start as empty strings, and the
        /// setters store values as given, with no trimming or checks.
        /// </summary>
        private string U = string.Empty;
        private string SI = string.Empty;
        private string API = string.Empty;
        private string COI = string.Empty;
        private string BI = string.Empty;
        private string SP = string.Empty;
        private string DE = string.Empty;
        /// <summary>
        /// Quantity and LastMinQuantity stay strings here. Nothing in this class parses them, so a
        /// value such as "10.5" or "abc" is stored and later written out unchanged.
        /// </summary>
        private string Q = string.Empty;
        private string LQ = string.Empty;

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
        /// <summary>
        /// 申请单ID
        /// </summary>
        public string ApplyID
        {
            get
            {
                return API;
            }
            set
            {
                API = value;
            }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
            set
            {
                COI = value;
            }
        }
        /// <summary>
        /// 仓单虚拟ID
        /// </summary>
        public string BillVirtualID
        {
            get
            {
                return BI;
            }
            set
            {
                BI = value;
            }
        }
        /// <summary>
        /// 服务商
        /// </summary>
        public string ServiceProvider
        {
            get
            {
                return SP;
            }
            set
            {
                SP = value;
            }
        }
        /// <summary>
        /// 目的地
        /// </summary>
        public string Destination
        {
            get
            {
                return DE;
            }
            set
            {
                DE = value;
            }
        }
        /// <summary>
        /// 转货数量
        /// </summary>
        public string Quantity
        {
            get
            {
                return Q;
            }
            set
            {
                Q = value;
            }
        }
        /// <summary>
        /// 最小增量
        /// </summary>
        public string LastMinQuantity
        {
            get
            {
                return LQ;
            }
            set
            {
                LQ = value;
            }
        }
        #endregion  请求VO
        #endregion  属性


        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)
        /// <summary>
        /// 构造函数
        /// </summary>
        public SaleExchangeManageRequestVO()
        {
        }

        /// <summary>
        /// 获得应答VO(基类虚方法实现)
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            // Each call returns a distinct, newly built reply object.
            return new Zenvovel.VO.SaleResponseVO.SaleExchangeManageResponseVO();
        }

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_exchange_manage.ToString();
        }

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            // The header comes first: protocolName framed by ten '#' characters on each side, then
            // CRLF.
            strRev.Append("##########" + protocolName + "##########\r\n");
            // Field tags follow in declaration order with no separators. Example: UserID "u1" and
            // Quantity "5" with the rest empty give
            // <U>u1</U><SI></SI><API></API><COI></COI><BI></BI><SP></SP><DE></DE><Q>5</Q><LQ></LQ>.
            strRev.Append("<U>" + U + "</U>");
            strRev.Append("<SI>" + SI + "</SI>");
            strRev.Append("<API>" + API + "</API>");
            strRev.Append("<COI>" + COI + "</COI>");
            strRev.Append("<BI>" + BI + "</BI>");
            strRev.Append("<SP>" + SP + "</SP>");
            strRev.Append("<DE>" + DE + "</DE>");
            strRev.Append("<Q>" + Q + "</Q>");
            strRev.Append("<LQ>" + LQ + "</LQ>");
            return strRev.ToString();
        }

        /// <summary>
        /// 是否是安全的通讯地址
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true for every instance, whatever the fields contain.
            return true;
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

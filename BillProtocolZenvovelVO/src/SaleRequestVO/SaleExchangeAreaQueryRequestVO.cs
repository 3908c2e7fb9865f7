/*
 * Holds the user, session and commodity identifiers for a trade-area query and ties the query to
 * its reply type and protocol name. GetResponseVO returns a new SaleExchangeAreaQueryResponseVO.
 * SetProtocolName stores issue_exchange_area_query, which the reply class also stores. ToString
 * renders a header line and the three values, each wrapped in a tag named after its backing field.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.SaleRequestVO
{
    /// <summary>
    /// 商品货款交易专区查询 请求VO
    /// </summary>
    public class SaleExchangeAreaQueryRequestVO:RequestVO
    {
        #region 属性
        #region  请求VO
        /// <summary>
        /// Backing fields for UserID, SessionID and CommodityID. Each starts as an empty string,
        /// and the setters accept any value unchecked.
        /// </summary>
        private string U = string.Empty;
        private string SI = string.Empty;
        private string COI = string.Empty;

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
        #endregion  请求VO
        #endregion  属性


        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)
        /// <summary>
        /// 构造函数
        /// </summary>
        public SaleExchangeAreaQueryRequestVO()
        {
        }

        /// <summary>
        /// 获得应答VO(基类虚方法实现)
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new Zenvovel.VO.SaleResponseVO.SaleExchangeAreaQueryResponseVO();
        }

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_exchange_area_query.ToString();
        }

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            strRev.Append("##########" + protocolName + "##########\r\n");
            strRev.Append("<U>" + U + "</U>");
            strRev.Append("<SI>" + SI + "</SI>");
            // CommodityID is written last, after the user and session tags. A null value shows as
            // an empty <COI></COI>, because string concatenation treats null as empty.
            strRev.Append("<COI>" + COI + "</COI>");
            return strRev.ToString();
        }

        /// <summary>
        /// 是否是安全的通讯地址
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            // Returns true no matter what the fields hold.
            return true;
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

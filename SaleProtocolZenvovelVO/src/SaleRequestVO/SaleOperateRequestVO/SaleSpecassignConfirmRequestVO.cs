/*
 * Holds the user code, session number and upload ID for a guarantee-confirmation call and renders
 * them as a header line plus tagged text. GetResponseVO pairs the request with a
 * SaleSpecassignConfirmResponseVO. SetProtocolName stores the same specassign_confirm name that
 * the response class stores, so both objects print the same protocol name in their header line.
 * IsSafeCommunicateUrl marks the call as one that needs a secure connection.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 确认担保成交请求VO
    /// </summary>
    public class SaleSpecassignConfirmRequestVO : RequestVO
    {
        /// <summary>
        /// Each backing field is named after the tag that ToString writes for it and starts as
        /// string.Empty, so the getters return an empty string rather than null until a value is
        /// set.
        /// </summary>
        private string U = string.Empty;
        private string SI = string.Empty;
        private string UI = string.Empty;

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
        /// 申请ID
        /// </summary>
        public string UploadID
        {
            get
            {
                return UI;
            }
            set
            {
                UI= value;
            }
        }

        /// <summary>
        /// 方法名：GetResponseVO
        /// 功能：返回响应VO
        /// 参数说明：无参数
        /// 返回：ResponseVO
        /// 创建日期： 2010-08-3
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // A new response object is built on every call, so separate calls never share one
            // response instance.
            return new SaleSpecassignConfirmResponseVO();
        }

        /// <summary>
        /// 方法名：IsSafeCommunicateUrl
        /// 功能：是否需要安全连接https
        /// 参数说明：无参数
        /// 返回：bool
        /// 创建日期： 2010-08-3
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
        /// 创建日期： 2010-08-3
        /// </summary>
        protected override void SetProtocolName()
        {
            // This must name the same enum member as
            // SaleSpecassignConfirmResponseVO.SetProtocolName, or the request and response headers
            // would show different protocol names.
            protocolName = EProtocolName.specassign_confirm.ToString();
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2010-08-3
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The header line comes first, then the tags in the order U, UI, SI, which is not the
            // order the fields are declared in. Values are appended as they are: UserID "a",
            // UploadID "7" and SessionID "s" give <U>a</U><UI>7</UI><SI>s</SI> after the header
            // line.
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            Data.Append("<U>" + UserID + "</U>");
            Data.Append("<UI>" + UploadID + "</UI>");
            Data.Append("<SI>" + SessionID + "</SI>");
            return Data.ToString();
        }
    }
}

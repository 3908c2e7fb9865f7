/*
 * Holds the fields of a delivery-apply request as strings and renders them as tagged text under
 * the issue_delivery_apply protocol name. Each public property reads and writes one private field
 * directly, with no checks, so fields marked 【必须】 can still be left empty. GetResponseVO pairs the
 * request with a fresh IssueDeliveryApplyResponseVO. SetProtocolName fills protocolName, and
 * ToString prints that name as a header followed by every field wrapped in a tag named after the
 * field.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueDeliveryApplyRequestVO : RequestVO
    {
        #region 变量
        /// <summary>
        /// Every backing field starts as string.Empty rather than null. An unset property therefore
        /// reads back as empty, and ToString prints an empty tag such as &lt;U&gt;&lt;/U&gt;.
        /// </summary>
        private string U = string.Empty;
        private string COI = string.Empty;
        private string WI = string.Empty;
        private string DQ = string.Empty;
        private string DD = string.Empty;
        private string V = string.Empty;
        private string SI = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 会员ID
        /// 【必须】
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 商品ID
        /// 【必须】
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// 提货量
        /// 【必须】
        /// </summary>
        public string DeliveryQty
        {
            get { return DQ; }
            set { DQ = value; }
        }

        /// <summary>
        /// 提货日期
        /// 格式：YYYY-MM-DD
        /// </summary>
        public string DeliveryDate
        {
            get { return DD; }
            set { DD = value; }
        }

        /// <summary>
        /// 动态校验码
        /// 根据交收提货确认请求协议中返回的“校验码提示”进行密码加密 
        /// 参考 子系统加密算法.doc 或MemberProtocol.zip 中的 OperateProtocolTest.cs 样例
        /// </summary>
        public string VerifyCode
        {
            get { return V; }
            set { V = value; }
        }

        /// <summary>
        /// 会话ID
        /// 【必须】
        /// 前置会话（登录）中获得
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        #endregion

        #region 重写父类函数
        /// <summary>
        /// 根据请求协议获取服务器响应协议
        /// </summary>
        /// <returns>服务器响应协议</returns>
        public override ResponseVO GetResponseVO()
        {
            // Each call builds a new, unfilled response object, so nothing is shared between
            // requests.
            return new IssueDeliveryApplyResponseVO();
        }
        /// <summary>
        /// 是否是安全的
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        ///  设置协议名。
        /// </summary>
        protected override void SetProtocolName()
        {
            // Enum ToString yields the member name, so protocolName becomes the text
            // issue_delivery_apply.
            protocolName = EProtocolName.issue_delivery_apply.ToString();
        }

        /// <summary>
        /// 请求协议ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The header uses protocolName as it stands when ToString runs and ends with CRLF. The
            // seven tags follow with no separators, in declaration order, and values are inserted
            // as they are. For example, only UserID set to "1001" gives
            // <U>1001</U><COI></COI><WI></WI>… on one line.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<WI>" + WI + "</WI>");
            sb.Append("<DQ>" + DQ + "</DQ>");
            sb.Append("<DD>" + DD + "</DD>");
            sb.Append("<V>" + V + "</V>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
        #endregion
    }
}

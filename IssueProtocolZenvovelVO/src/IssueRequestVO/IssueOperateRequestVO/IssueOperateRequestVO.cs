/*
 * Request objects for several operate-side queries and applications, each derived from RequestVO
 * and built the same way. Each keeps its values in private string fields named after short element
 * tags and exposes public properties that read and write them. GetResponseVO pairs the request
 * with the response class for its reply. SetProtocolName stores the name of an EProtocolName
 * member in protocolName, and IsSafeCommunicateUrl answers true in every class. ToString renders
 * protocolName as a header line, then each field as a tag pair, so values go in through the
 * properties and come out through the getters or that text.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.TradeQueryRequestVO;
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{

    #region  多空持仓量查询
    /// <summary>
    /// 交易查看多空持仓量请求VO
    /// </summary>
    public class OrderBuySellQtyQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Every field starts as string.Empty, so an unset value renders as an empty element such
        /// as &lt;U&gt;&lt;/U&gt; instead of failing.
        /// </summary>
        private string U = string.Empty;
        private string COI = string.Empty;
        private string BS = string.Empty;
        private string P = string.Empty;
        private string SI = string.Empty;

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
        /// <summary>
        /// Stored as the short's text and parsed back with ConvertType.StrToShort on read; setting
        /// 1 stores "1", and ToString then emits &lt;BS&gt;1&lt;/BS&gt;.
        /// </summary>
        public short BuySell
        {
            set { BS = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }
        /// <summary>
        /// double.ToString() follows the current culture, so 12.5 becomes "12.5" under a culture
        /// with a point as decimal separator; the getter parses that text back through
        /// ConvertType.StrToDouble.
        /// </summary>
        public double Price
        {
            set { P = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(P); }
        }
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        /// <summary>
        /// Pairs this request with OrderBuySellQtyQueryResponseVO, whose SetProtocolName uses the
        /// same query_buyorsell_quantity member.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new OrderBuySellQtyQueryResponseVO();
        }

        /// <summary>
        /// Returns true unconditionally; no field value affects the answer.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        /// <summary>
        /// protocolName takes the enum member's identifier text, so renaming that member changes
        /// the name shown in the ToString header.
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.query_buyorsell_quantity.ToString();
        }
        /// <summary>
        /// Builds a header of ten hash marks on each side of protocolName plus CRLF, then appends
        /// each field as &lt;tag&gt;value&lt;/tag&gt; with no separator, in the order U, COI, BS,
        /// P, SI; values are inserted as they are stored.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + this.protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<BS>" + BS + "</BS>");
            strReturn.Append("<P>" + P + "</P>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();

        }
    }
    #endregion

    #region  补单询价申请请求VO
    /// <summary>
    /// 计划内后续申请查询请求VO
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryRequestVO : RequestVO
    {
        /// <summary>
        /// U, IPI and SI back UserID, IssuePlanID and SessionID; the plan ID stays text here, with
        /// no numeric parse.
        /// </summary>
        private string U = string.Empty;
        private string IPI = string.Empty;
        private string SI = string.Empty;

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        public string IssuePlanID
        {
            set { IPI = value; }
            get { return IPI; }
        }
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        /// <summary>
        /// Replies to this request are read into ReissuePurchaseMaxqtyQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new ReissuePurchaseMaxqtyQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        /// <summary>
        /// With this member the header reads ##########issue_purchase_maxqty_query##########.
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_purchase_maxqty_query.ToString();
        }
        /// <summary>
        /// Emits U, IPI and SI in declaration order.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + this.protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<IPI>" + IPI + "</IPI>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();

        }
    }
    #endregion

    #region  转托管账单查询请求VO
    /// <summary>
    /// 计划内转托管账单查询请求VO
    /// </summary>
    public class IssueTrustBillQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Four text fields; WI carries the warehouse ID set through WarehouseID.
        /// </summary>
        private string U = string.Empty;
        private string COI = string.Empty;
        private string WI = string.Empty;
        private string SI = string.Empty;

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
        public string WarehouseID
        {
            set { WI = value; }
            get { return WI; }
        }
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        /// <summary>
        /// Replies are read into IssueTrustBillQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueTrustBillQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_trust_bill_query.ToString();
        }
        /// <summary>
        /// Tag order is U, COI, WI, SI; an unset warehouse shows as &lt;WI&gt;&lt;/WI&gt;.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + this.protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<WI>" + WI + "</WI>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();

        }
    }
    #endregion

    #region  转托管申请请求VO
    /// <summary>
    /// 转托管申请请求VO
    /// </summary>
    public class IssueTransferApplyRequestVO : RequestVO
    {
        private string U = string.Empty;
        private string ABT = string.Empty;
        private string ABI = string.Empty;
        private string COI = string.Empty;
        /// <summary>
        /// TransferQty takes and returns text, unlike the typed BuySell and Price of the position
        /// query, so no conversion happens in either direction.
        /// </summary>
        private string TQ = string.Empty;
        private string SI = string.Empty;

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        public string AcceptBelongerType
        {
            set { ABT = value; }
            get { return ABT; }
        }
        public string AcceptBelongerID
        {
            set { ABI = value; }
            get { return ABI; }
        }
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
        public string TransferQty
        {
            set { TQ = value; }
            get { return TQ; }
        }
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        /// <summary>
        /// Replies are read into IssueTransferApplyResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueTransferApplyResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_transfer_apply.ToString();
        }
        /// <summary>
        /// COI is written before ABT and ABI even though it is declared after them; the tag order
        /// is U, COI, ABT, ABI, TQ, SI.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + this.protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<ABT>" + ABT + "</ABT>");
            strReturn.Append("<ABI>" + ABI + "</ABI>");
            strReturn.Append("<TQ>" + TQ + "</TQ>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();

        }
    }
    #endregion

    #region  计划内查询我的询价单请求VO
    /// <summary>
    /// 计划内查询我的询价单请求VO
    /// </summary>
    public class IssuePurchaseorderQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Only the operator and the session are carried.
        /// </summary>
        private string U = string.Empty;
        private string SI = string.Empty;

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        public override ResponseVO GetResponseVO()
        {
            return new IssuePurchaseorderQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        /// <summary>
        /// The protocol member is trust_purchaseorder_query, so the header carries that name.
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trust_purchaseorder_query.ToString();
        }
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + this.protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();

        }
    }
    #endregion

    #region  获取交割指定的注册编号的可选的间隔号请求VO
    /// <summary>
    /// Request carrying an operator, a delivery registration ID and a session, answered by
    /// IssueGetIntervalNumResponseVO under the issueget_interval_num protocol name.
    /// </summary>
    public class IssuegetIntervalNumRequestVO : RequestVO
    {
        private string U = string.Empty;
        /// <summary>
        /// DAI holds the registration ID as text.
        /// </summary>
        private string DAI = string.Empty;
        private string SI = string.Empty;

        //操作员代码
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        //注册编号
        public string DeliveryApplyID
        {
            set { DAI = value; }
            get { return DAI; }
        }
        //会话编号
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        public override ResponseVO GetResponseVO()
        {
            return new IssueGetIntervalNumResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issueget_interval_num.ToString();
        }
        /// <summary>
        /// Emits U, DAI and SI in declaration order after the header.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + this.protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<DAI>" + DAI + "</DAI>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();

        }

    }
    #endregion

    #region  自助交割订货查询请求VO
    /// <summary>
    /// 自助交割订货查询请求VO
    /// </summary>
    public class IssueDeliveryQueryRequestVO : RequestVO
    {
        private string U = string.Empty;
        private string SI = string.Empty;

        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        public string SessionID
        {
            set { SI = value; }
            get { return SI; }
        }
        /// <summary>
        /// Replies are read into IssueDeliveryQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueDeliveryQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        /// <summary>
        /// Uses the issue_delivery_query member for both protocolName and the ToString header.
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.issue_delivery_query.ToString();
        }
        /// <summary>
        /// Renders only the header, U and SI.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + this.protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();

        }
    }
    #endregion
}

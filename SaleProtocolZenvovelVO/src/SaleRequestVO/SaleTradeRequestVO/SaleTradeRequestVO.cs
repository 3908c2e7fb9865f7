/*
 * Eight request objects for trade-side calls of the sale protocol keep their values as private
 * strings named like the tags they print under. Each exposes typed properties that turn numbers
 * into text on set and parse them back through ConvertType on get. Each stores an EProtocolName
 * member's name in the inherited protocolName, and GetResponseVO hands back a new, empty response
 * of the matching type for the reply. ToString prints protocolName as a header and then every
 * field in tag form, so the header shows whatever SetProtocolName has stored.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// <para>委托处理Request</para>
    /// </summary>
    public class OrderRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public OrderRequestVO() { }

        /// <summary>
        /// <para><登录用户ID></para>
        /// </summary>
        private string U = null;
        /// <summary>
        /// <para><会员挂牌号></para>
        /// </summary>
        private string PN = null;
        /// <summary>
        /// <para><买卖标志></para>
        /// </summary>
        private string BS = null;
        /// <summary>
        /// <para><商品代码></para>
        /// </summary>
        private string COI = null;
        /// <summary>
        /// <para><挂牌价格></para>
        /// </summary>
        private string OP = null;
        /// <summary>
        /// <para><委托数量></para>
        /// </summary>
        private string OQ = null;
        /// <summary>
        /// <para><定时广播服务器时间的间隔(秒)></para>
        /// </summary> 
        private string TI = null;
        /// <summary>
        /// <para><通讯时客户端(登录时获得)的临时编号></para>
        /// </summary>
        private string SI = null;
        /// <summary>
        /// <para><操作类型 1:委托添加 2:委托删除></para>
        /// </summary>
        private string OPT = null;

        /// <summary>
        /// Creates a new, empty OrderResponseVO on every call, so the reply to this request is
        /// paired with its own response type and no response object is shared between calls.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new OrderResponseVO();
        }

        /// <summary>
        /// Returns the constant true; no field of the request affects the answer.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // Enum ToString yields the member's name, so protocolName becomes the text "order",
            // which ToString later prints between the hash runs of its header.
            protocolName = EProtocolName.order.ToString();
        }

        /// <summary>
        /// <para>登录用户ID<登录用户ID></para>
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                this.U = value;
            }
        }

        /// <summary>
        /// <para>会员挂牌号<会员挂牌号></para>
        /// </summary>
        public string PendingNO
        {
            get
            {
                return PN;
            }
            set
            {
                this.PN = value;
            }
        }

        /// <summary>
        /// <para>买卖标志<买卖标志></para>
        /// </summary>
        public short BuySell
        {
            get
            {
                // Parses the stored text back into a short through ConvertType; what comes back
                // before any value was set, or for text that is not a number, depends on
                // ConvertType.
                return ConvertType.StrToShort(BS);
            }
            set
            {
                // Stores the decimal text of the number, so setting 1 leaves BS holding "1", which
                // is what ToString prints inside the BS tag.
                this.BS = value.ToString();
            }
        }

        /// <summary>
        /// <para>商品<商品代码></para>
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
            set
            {
                this.COI = value;
            }
        }

        /// <summary>
        /// <para>挂牌价格<挂牌价格></para>
        /// </summary>
        public double OrderPrice
        {
            get
            {
                // The price is kept as text and parsed into a double on every read, so a value
                // that is set and then read goes through ToString and ConvertType.StrToDouble in
                // turn.
                return ConvertType.StrToDouble(OP);
            }
            set
            {
                // double.ToString uses the current culture, so 12.5 is stored as "12.5" where the
                // decimal separator is a dot and as "12,5" where it is a comma.
                this.OP = value.ToString();
            }
        }

        /// <summary>
        /// <para>委托数量<委托数量></para>
        /// </summary>
        public long OrderQuantity
        {
            get
            {
                // Reads the quantity by parsing OQ into a long through ConvertType on each access.
                return ConvertType.StrToLong(OQ);
            }
            set
            {
                // A quantity of 100 is stored as "100"; long.ToString adds no group separators, so
                // large quantities stay plain digits.
                this.OQ = value.ToString();
            }
        }

        /// <summary>
        /// <para>定时广播服务器时间的间隔(秒)</para>
        /// </summary>
        public string TimeConsuming
        {
            get
            {
                // Unlike the numeric properties, TI is handed back exactly as it was set, with no
                // parsing or format check.
                return TI;
            }
            set
            {
                this.TI = value;
            }
        }

        /// <summary>
        /// <para>通讯时客户端(登录时获得)的临时编号</para>
        /// </summary>
        public long SessionID
        {
            get
            {
                // The session number lives as text in SI and is parsed back into a long on each
                // read.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                // Setting 12345 stores "12345" in SI, which ToString prints as <SI>12345</SI>.
                this.SI = value.ToString();
            }
        }

        /// <summary>
        /// <para>操作类型 1:委托添加 2:委托删除</para>
        /// </summary>
        public short OrderType
        {
            get
            {
                // Parses OPT into a short; the summary lists 1 and 2, but nothing here rejects any
                // other value.
                return ConvertType.StrToShort(OPT);
            }
            set
            {
                // Setting 2 stores "2" in OPT.
                this.OPT = value.ToString();
            }
        }

        /// <summary>
        /// Builds a readable dump: a header of ten hashes, protocolName, ten hashes and CRLF, then
        /// one tag per field with no separator between tags. A field never set is null, and
        /// concatenating null gives an empty string, so it prints as an empty pair such as
        /// &lt;PN&gt;&lt;/PN&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<U>" + U + "</U>");
            info.Append("<PN>" + PN + "</PN>");
            // COI is written before BS, the opposite of their declaration order, so the output
            // runs U, PN, COI, BS, OP, OQ, TI, SI, OPT.
            info.Append("<COI>" + COI + "</COI>");
            info.Append("<BS>" + BS + "</BS>");
            info.Append("<OP>" + OP + "</OP>");
            info.Append("<OQ>" + OQ + "</OQ>");
            info.Append("<TI>" + TI + "</TI>");
            info.Append("<SI>" + SI + "</SI>");
            info.Append("<OPT>" + OPT + "</OPT>");
            return info.ToString();
        }
    }


    /// <summary>
    /// <para>系统时间查询Request</para>
    /// </summary>
    public class SysTimeQueryRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SysTimeQueryRequestVO() { }

        /// <summary>
        /// <para><登录用户ID></para>
        /// </summary>
        private string U = null;
        /// <summary>
        /// <para><通讯时客户端(登录时获得)的临时编号></para>
        /// </summary>
        private string SI = null;
        /// <summary>
        /// <para><校验码 MD5(MD5(U + SI + 时间(yyyyMMddHHmm)..) +“zenvovel”)></para>
        /// </summary>
        private string EC = null;

        public override ResponseVO GetResponseVO()
        {
            // Returns a new SysTimeQueryResponseVO on each call to receive the reply.
            return new SysTimeQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "systime_query", the name of the enum member.
            protocolName = EProtocolName.systime_query.ToString();
        }

        /// <summary>
        /// <para>登录用户ID<登录用户ID></para>
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                this.U = value;
            }
        }

        /// <summary>
        /// <para>通讯时客户端(登录时获得)的临时编号</para>
        /// </summary>
        public long SessionID
        {
            get
            {
                // SessionID is parsed from the text in SI through ConvertType on every read.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                this.SI = value.ToString();
            }
        }

        /// <summary>
        /// <para>校验码 MD5(MD5(U + SI + 时间(yyyyMMddHHmm)..) +“zenvovel”)></para>
        /// </summary>
        public string EncryptCode
        {
            get
            {
                // EC is kept exactly as supplied; nothing in this class computes the check code
                // described above, so it holds whatever the caller set, or null.
                return EC;
            }
            set
            {
                this.EC = value;
            }
        }

        /// <summary>
        /// Prints the header, then U, SI and EC in tag form; an EC that was never set prints as
        /// &lt;EC&gt;&lt;/EC&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<U>" + U + "</U>");
            info.Append("<SI>" + SI + "</SI>");
            info.Append("<EC>" + EC + "</EC>");
            return info.ToString();
        }
    }


    /// <summary>
    /// <para>交易详情查询Request</para>
    /// </summary>
    public class TradeDetailQueryRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public TradeDetailQueryRequestVO() { }

        /// <summary>
        /// <para><登录用户ID></para>
        /// </summary>
        private string U = null;
        /// <summary>
        /// <para><最后一次成交的交易编号(如需要查询全部,请填写0)></para>
        /// </summary>
        private string LTI = null;
        /// <summary>
        /// <para><每次成交详情的记录数></para>
        /// </summary>
        private string RECCNT = null;
        /// <summary>
        /// <para><通讯时客户端(登录时获得)的临时编号></para>
        /// </summary>
        private string SI = null;

        public override ResponseVO GetResponseVO()
        {
            // Returns a new TradeDetailQueryResponseVO to be filled with the reply.
            return new TradeDetailQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "trade_query", the enum member's name.
            protocolName = EProtocolName.trade_query.ToString();
        }

        /// <summary>
        /// <para>登录用户ID<登录用户ID></para>
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                this.U = value;
            }
        }

        /// <summary>
        /// <para>最后一次成交的交易编号(如需要查询全部,请填写0)</para>
        /// </summary>
        public long LastTradeID
        {
            get
            {
                // LastTradeID is parsed from the text in LTI on each read.
                return ConvertType.StrToLong(LTI);
            }
            set
            {
                // Setting 0, the value the summary gives for querying everything, stores "0" in
                // LTI.
                this.LTI = value.ToString();
            }
        }

        /// <summary>
        /// <para>每次成交详情的记录数</para>
        /// </summary>
        public long RecordCount
        {
            get
            {
                // RECCNT is parsed into a long on each read; nothing here bounds the count.
                return ConvertType.StrToLong(RECCNT);
            }
            set
            {
                // Setting 50 stores "50" in RECCNT.
                this.RECCNT = value.ToString();
            }
        }

        /// <summary>
        /// <para>通讯时客户端(登录时获得)的临时编号</para>
        /// </summary>
        public long SessionID
        {
            get
            {
                return ConvertType.StrToLong(SI);
            }
            set
            {
                this.SI = value.ToString();
            }
        }

        /// <summary>
        /// Prints the header, then U, LTI, RECCNT and SI in that order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<U>" + U + "</U>");
            info.Append("<LTI>" + LTI + "</LTI>");
            info.Append("<RECCNT>" + RECCNT + "</RECCNT>");
            info.Append("<SI>" + SI + "</SI>");
            return info.ToString();
        }
    }


    /// <summary>
    /// <para>交易汇总查询Request</para>
    /// </summary>
    public class TradeSumQueryRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public TradeSumQueryRequestVO() { }

        /// <summary>
        /// <para><登录用户ID></para>
        /// </summary>
        private string U = null;
        /// <summary>
        /// <para><通讯时客户端(登录时获得)的临时编号></para>
        /// </summary>
        private string SI = null;

        public override ResponseVO GetResponseVO()
        {
            // Returns a new TradeSumQueryResponseVO to be filled with the reply.
            return new TradeSumQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "trade_sum_query".
            protocolName = EProtocolName.trade_sum_query.ToString();
        }

        /// <summary>
        /// <para>登录用户ID<登录用户ID></para>
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                this.U = value;
            }
        }

        /// <summary>
        /// <para>通讯时客户端(登录时获得)的临时编号</para>
        /// </summary>
        public long SessionID
        {
            get
            {
                // SessionID is parsed from SI through ConvertType on each read.
                return ConvertType.StrToLong(SI);
            }
            set
            {
                this.SI = value.ToString();
            }
        }

        /// <summary>
        /// After the header only U and SI are printed, because this request carries no other field.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<U>" + U + "</U>");
            info.Append("<SI>" + SI + "</SI>");
            return info.ToString();
        }
    }


    /// <summary>
    /// <para>委托查询Request</para>
    /// </summary>
    public class OrderQueryRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public OrderQueryRequestVO() { }

        /// <summary>
        /// <para><登录用户ID></para>
        /// </summary>
        private string U = null;
        /// <summary>
        /// <para><最后一次委托状态的更新时间,时间格式yyyyMMddHHmmssSSS></para>
        /// </summary>
        private string UT = null;
        /// <summary>
        /// <para><通讯时客户端(登录时获得)的临时编号></para> 
        /// </summary>
        private string SI = null;

        public override ResponseVO GetResponseVO()
        {
            // Returns a new OrderQueryResponseVO to be filled with the reply.
            return new OrderQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "my_order_query".
            protocolName = EProtocolName.my_order_query.ToString();
        }

        /// <summary>
        /// <para>登录用户ID<登录用户ID></para>
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                this.U = value;
            }
        }

        /// <summary>
        /// <para>最后一次委托状态的更新时间,时间格式yyyyMMddHHmmssSSS</para>
        /// </summary>
        public string UpdateTime
        {
            get
            {
                // UT is passed through untouched: a 17-character value in the yyyyMMddHHmmssSSS
                // format from the summary is kept as given, and so is any other string.
                return UT;
            }
            set
            {
                this.UT = value;
            }
        }

        /// <summary>
        /// <para>通讯时客户端(登录时获得)的临时编号</para>
        /// </summary>
        public long SessionID
        {
            get
            {
                return ConvertType.StrToLong(SI);
            }
            set
            {
                this.SI = value.ToString();
            }
        }

        /// <summary>
        /// Prints the header, then U, UT and SI.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<U>" + U + "</U>");
            info.Append("<UT>" + UT + "</UT>");
            info.Append("<SI>" + SI + "</SI>");
            return info.ToString();
        }
    }


    /// <summary>
    /// <para>委托撤单Request</para>
    /// </summary>
    public class OrderWithDrawRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public OrderWithDrawRequestVO() { }

        /// <summary>
        /// <para><登录用户ID></para>
        /// </summary>
        private string U = null;
        /// <summary>
        /// <para><委托编号></para>
        /// </summary>
        private string ON = null;
        /// <summary>
        /// <para><通讯时客户端(登录时获得)的临时编号></para>
        /// </summary>
        private string SI = null;

        public override ResponseVO GetResponseVO()
        {
            // Returns a new OrderWithDrawResponseVO to be filled with the reply.
            return new OrderWithDrawResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "order_wd".
            protocolName = EProtocolName.order_wd.ToString();
        }

        /// <summary>
        /// <para>登录用户ID<登录用户ID></para>
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
            set
            {
                this.U = value;
            }
        }

        /// <summary>
        /// <para>委托编号<委托编号></para>
        /// </summary>
        public string OrderNo
        {
            get
            {
                // ON is a plain string, so the order number passes through without numeric
                // conversion, unlike SessionID.
                return ON;
            }
            set
            {
                this.ON = value;
            }
        }

        /// <summary>
        /// <para>通讯时客户端(登录时获得)的临时编号</para>
        /// </summary>
        public long SessionID
        {
            get
            {
                return ConvertType.StrToLong(SI);
            }
            set
            {
                this.SI = value.ToString();
            }
        }

        /// <summary>
        /// Prints the header, then U, ON and SI.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<U>" + U + "</U>");
            info.Append("<ON>" + ON + "</ON>");
            info.Append("<SI>" + SI + "</SI>");
            return info.ToString();
        }
    }

    /// <summary>
    /// <para>可挂牌商品查询Request</para>
    /// </summary>
    public class SellCommodityQueryRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SellCommodityQueryRequestVO() { }

        /// <summary>
        /// <para>开平仓标识</para>
        /// </summary>
        private string C = null;
        

        public override ResponseVO GetResponseVO()
        {
            // Returns a new SellCommodityQueryResponseVO to be filled with the reply.
            return new SellCommodityQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "sell_commodity_query".
            protocolName = EProtocolName.sell_commodity_query.ToString();
        }

        /// <summary>
        /// <para>开平仓标识 A1-表示一口开仓;C1-表示一口平仓;C2-表示平均仓(一口平两口);
        /// C3-表示平今仓(开今仓， 平今仓);C4-表示全平(一口平多口);O-表示查询所有类型仓位；NO-表示不需要判断平仓进行持仓查询</para>
        /// </summary>
        public string Count
        {
            get
            {
                // Count is a string pass-through for C; no check is made against the codes listed
                // in the summary, so any text is kept as given.
                return C;
            }
            set
            {
                this.C = value;
            }
        }

        /// <summary>
        /// Only C follows the header; unlike most requests here, this one has no U or SI field.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<C>" + C + "</C>");
            return info.ToString();
        }
    }

    /// <summary>
    /// <para>委托盘详情查询Request</para>
    /// </summary>
    public class PendingOrderQueryRequestVO : RequestVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public PendingOrderQueryRequestVO() { }

        /// <summary>
        /// <para><商品代码></para>
        /// </summary>
        private string COI = null;
        /// <summary>
        /// <para><买卖标志></para>
        /// </summary>
        private string BS = null;
        /// <summary>
        /// <para><开始编号></para>
        /// </summary>
        private string SN = null;
        /// <summary>
        /// <para><截止编号></para>
        /// </summary>
        private string EN = null;
        /// <summary>
        /// <para><快照时间></para>
        /// </summary>
        private string ST = null;

        public override ResponseVO GetResponseVO()
        {
            // Returns a new PendingQueryResponseVO as the object that receives the reply.
            return new PendingQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "my_pending_order_query".
            protocolName = EProtocolName.my_pending_order_query.ToString();
        }

        /// <summary>
        /// <para><商品代码></para>
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
            set
            {
                this.COI = value;
            }
        }

        /// <summary>
        /// <para><买卖标志></para>
        /// </summary>
        public short BuySell
        {
            get
            {
                // BuySell is parsed from BS into a short through ConvertType on each read.
                return ConvertType.StrToShort(BS);
            }
            set
            {
                // Setting 1 stores "1" in BS.
                this.BS = value.ToString();
            }
        }

        /// <summary>
        /// <para><开始编号></para>
        /// </summary>
        public string StartNO
        {
            get
            {
                // SN and EN are plain strings, so nothing here checks that they are numeric or
                // that the start comes before the end.
                return SN;
            }
            set
            {
                this.SN = value;
            }
        }

        /// <summary>
        /// <para><截止编号></para>
        /// </summary>
        public string EndNO
        {
            get
            {
                return EN;
            }
            set
            {
                this.EN = value;
            }
        }

        /// <summary>
        /// <para><快照时间></para>
        /// </summary>
        public string SnapshotsTime
        {
            get
            {
                // ST is returned exactly as it was set, with no time format check.
                return ST;
            }
            set
            {
                this.ST = value;
            }
        }

        /// <summary>
        /// Prints the header, then COI, BS, SN, EN and ST; like SellCommodityQueryRequestVO, this
        /// request has no user or session field.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            info.Append("<COI>" + COI + "</COI>");
            info.Append("<BS>" + BS + "</BS>");
            info.Append("<SN>" + SN + "</SN>");
            info.Append("<EN>" + EN + "</EN>");
            info.Append("<ST>" + ST + "</ST>");
            return info.ToString();
        }
    }
}

/*
 * Defines three request objects for the resale flow: submitting a resale application for a
 * position, querying the settlement fees of such an application, and listing a user's
 * applications. Each class follows the same pattern. GetResponseVO returns its matching response
 * class, SetProtocolName stores an enum name that the matching response class also stores, and
 * IsSafeCommunicateUrl requests a secure connection. ToString renders a header line and tags named
 * after the private fields. The session number is exposed as a long but kept internally as its
 * decimal string, so the getter and setter convert on each access.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 转卖申请请求VO
    /// </summary>
    public class HoldtoScoreApplyRequestVO : RequestVO
    {
        /// <summary>
        /// These fields have no initializer and so start as null. String concatenation turns null
        /// into an empty string, so ToString still prints &lt;U&gt;&lt;/U&gt; for an unset user.
        /// </summary>
        private string U;
        private string HN;
        private string SI;

        /// <summary>
        /// 方法名：GetResponseVO
        /// 功能：返回响应VO
        /// 参数说明：无参数
        /// 返回：ResponseVO
        /// 创建日期： 2011-2-23
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // Returns a new HoldtoScoreApplyResponseVO on each call; that class stores the same
            // holdtoscore_apply name set below.
            return new HoldtoScoreApplyResponseVO();
        }

        /// <summary>
        /// 方法名：IsSafeCommunicateUrl
        /// 功能：是否需要安全连接https
        /// 参数说明：无参数
        /// 返回：bool
        /// 创建日期： 2011-2-23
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
        /// 创建日期： 2011-2-23
        /// </summary>
        protected override void SetProtocolName()
        {
            // It shares the holdtoscore_apply member with HoldtoScoreApplyResponseVO, so changing
            // one without the other makes the two headers disagree.
            protocolName = EProtocolName.holdtoscore_apply.ToString();
        }
        /// <summary>
        /// 转卖申请用户代码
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
        /// 需转卖的持仓号
        /// </summary>
        public string HoldNum
        {
            get
            {
                return HN;
            }
            set
            {
                HN = value;
            }
        }
        /// <summary>
        /// 用户会话号
        /// </summary>
        public long SessionID
        {
            // The getter parses the stored string on every read through ConvertType.StrToLong. The
            // long value the caller sees is therefore derived from SI, not kept separately.
            get
            {
                return ConvertType.StrToLong(SI);
            }
            set
            {
                // The value is stored as decimal text so that ToString can write it directly.
                // Setting 12345 stores "12345" and later prints <SI>12345</SI>.
                SI = value.ToString();
            }
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2011-2-23
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The raw fields are read here, not the properties, so SI prints as stored text with
            // no round trip through long. Tag order is U, HN, SI; for example, U "u1", HN "88" and
            // SI "5" give <U>u1</U><HN>88</HN><SI>5</SI>.
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            Data.Append("<U>" + U + "</U>");
            Data.Append("<HN>" + HN + "</HN>");
            Data.Append("<SI>" + SI + "</SI>");
            return Data.ToString();
        }
    }


    /// <summary>
    /// 转卖申请结算费用请求VO
    /// </summary>
    public class HoldtoScoreFeeQueryRuquestVO : RequestVO
    {
        /// <summary>
        /// These start as null like the apply request's fields, and the same three tags are used.
        /// The fee query sends exactly the same data as the application, only under a different
        /// protocol name.
        /// </summary>
        private string U;
        private string HN;
        private string SI;

        /// <summary>
        /// 方法名：GetResponseVO
        /// 功能：返回响应VO
        /// 参数说明：无参数
        /// 返回：ResponseVO
        /// 创建日期： 2011-2-24
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // Pairs with HoldtoScoreFeeQueryResponseVO, whose SetProtocolName also uses
            // holdtoscorefee_query.
            return new HoldtoScoreFeeQueryResponseVO();
        }

        /// <summary>
        /// 方法名：IsSafeCommunicateUrl
        /// 功能：是否需要安全连接https
        /// 参数说明：无参数
        /// 返回：bool
        /// 创建日期： 2011-2-24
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
        /// 创建日期： 2011-2-24
        /// </summary>
        protected override void SetProtocolName()
        {
            // This protocol name is what distinguishes the fee query from the apply request, since
            // their fields and ToString output are otherwise identical.
            protocolName = EProtocolName.holdtoscorefee_query.ToString();
        }
        /// <summary>
        /// 转卖申请用户代码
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
        /// 需转卖的持仓号
        /// </summary>
        public string HoldNum
        {
            get
            {
                return HN;
            }
            set
            {
                HN = value;
            }
        }
        /// <summary>
        /// 用户会话号
        /// </summary>
        public long SessionID
        {
            // The getter converts the stored text through ConvertType.StrToLong on each read. Only
            // the setter guarantees the text is a valid decimal number.
            get
            {
                return ConvertType.StrToLong(SI);
            }
            // Storing value.ToString() keeps SI in plain decimal form, for example -1 becomes
            // "-1".
            set
            {
                SI = value.ToString();
            }
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2011-2-24
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The output has the same layout as the apply request: the header, then U, HN, SI
            // taken from the raw fields.
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            Data.Append("<U>" + U + "</U>");
            Data.Append("<HN>" + HN + "</HN>");
            Data.Append("<SI>" + SI + "</SI>");
            return Data.ToString();
        }
    }

    /// <summary>
    /// 查询转卖申请请求VO
    /// </summary>
    public class HoldtoScoreQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Only a user code and a session are needed to list applications, so there is no
        /// position-number field here.
        /// </summary>
        private string U;
        private string SI;

        /// <summary>
        /// 方法名：GetResponseVO
        /// 功能：返回响应VO
        /// 参数说明：无参数
        /// 返回：ResponseVO
        /// 创建日期： 2011-2-23
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            // Returns a new HoldtoScoreQueryResponseVO on each call. That response carries both a
            // summary result and a list of application records.
            return new HoldtoScoreQueryResponseVO();
        }

        /// <summary>
        /// 方法名：IsSafeCommunicateUrl
        /// 功能：是否需要安全连接https
        /// 参数说明：无参数
        /// 返回：bool
        /// 创建日期： 2011-2-23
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
        /// 创建日期： 2011-2-23
        /// </summary>
        protected override void SetProtocolName()
        {
            // Must match HoldtoScoreQueryResponseVO.SetProtocolName, which also uses
            // holdtoscore_query.
            protocolName = EProtocolName.holdtoscore_query.ToString();
        }
        /// <summary>
        /// 查询者用户代码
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
        /// 用户会话号
        /// </summary>
        public long SessionID
        {
            // The getter parses SI through ConvertType.StrToLong on each read; the setter writes
            // it back as decimal text.
            get
            {
                return ConvertType.StrToLong(SI);
            }
            set
            {
                SI = value.ToString();
            }
        }

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2011-2-23
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Emits the header then <U> and <SI> from the raw fields. With SessionID set to 42,
            // the second tag reads <SI>42</SI>.
            StringBuilder Data = new StringBuilder();
            Data.Append("##########" + protocolName + "##########\r\n");
            Data.Append("<U>" + U + "</U>");
            Data.Append("<SI>" + SI + "</SI>");
            return Data.ToString();
        }
    }
}

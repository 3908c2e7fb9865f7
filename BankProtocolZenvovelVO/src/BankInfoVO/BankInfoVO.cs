/*
 * Holds one bank's settings as strings and exposes them through properties. The flags for market
 * registration, unbinding, deposit, withdrawal and balance query, and the password rule for each,
 * are stored as text. Each one becomes a bool by comparing it with "0", so only the exact string
 * "0" means yes. The registration state is stored as text but read and written as a short through
 * ConvertType. The bank ID, name, flags and transfer times have no setters, so they keep whatever
 * the fields hold. ToString writes fields as <TAG>value</TAG> pairs in a fixed order.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultListVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 银行信息
    /// </summary>
    public class BankInfoVO
    {
        /// <summary>
        /// 银行识别码
        /// </summary>
        private string BKID;

        /// <summary>
        /// 银行名称
        /// </summary>
        private string BKN;

        /// <summary>
        /// 是否使用市场注册
        /// </summary>
        private string IMR;

        /// <summary>
        /// 市场注册是否需要资金密码
        /// </summary>
        private string RIFP;

        /// <summary>
        /// 市场注册是否需要银行密码
        /// </summary>
        private string RIBP;

        /// <summary>
        /// 是否使用市场解绑
        /// </summary>
        private string IMD;

        /// <summary>
        /// 市场解绑是否需要资金密码
        /// </summary>
        private string DIFP;

        /// <summary>
        /// 市场解绑是否需要银行密码
        /// </summary>
        private string DIBP;

        /// <summary>
        /// 是否使用市场入金
        /// </summary>
        private string IMI;

        /// <summary>
        /// 市场入金是否需要资金密码
        /// </summary>
        private string IIFP;

        /// <summary>
        /// 市场入金是否需要银行密码
        /// </summary>
        private string IIBP;

        /// <summary>
        /// 是否使用市场出金
        /// </summary>
        private string IMO;

        /// <summary>
        /// 市场出金是否需要资金密码
        /// </summary>
        private string OIFP;

        /// <summary>
        /// 市场出金是否需要银行密码
        /// </summary>
        private string OIBP;

        /// <summary>
        /// 是否使用市场查询余额
        /// </summary>
        private string IQB;

        /// <summary>
        /// 市场查询余额是否需要资金密码
        /// </summary>
        private string QBIFP;

        /// <summary>
        /// 市场查询余额是否需要银行密码
        /// </summary>
        private string QBIBP;

        /// <summary>
        /// 开始转账时间
        /// </summary>
        private string STT;

        /// <summary>
        /// 结束转账时间
        /// </summary>
        private string ETT;

        /// <summary>
        /// 是否需要子银行编号
        /// </summary>
        private string ISB;

        /// <summary>
        /// 注册状态
        /// 1、用户已市场注册
        /// 2、用户未市场注册
        /// 3、用户已没有输入密码错误次数
        /// </summary>
        private string IR;

        /// <summary>
        /// 银行密码名称
        /// </summary>
        private string BPN;

        /// <summary>
        /// 电脑客户端特殊状态
        /// </summary>
        private string PCS;

        /// <summary>
        /// 手机客户端特殊状态
        /// </summary>
        private string MOS;

        /// <summary>
        /// 银行识别码
        /// </summary>
        public string BankID
        {
            get
            {
                // Returns BKID unchanged; the field is null until something assigns it, because
                // the class has no setter for it.
                return BKID;
            }
        }

        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName
        {
            get
            {
                // BKN is returned as stored, with no trimming or decoding.
                return BKN;
            }
        }

        /// <summary>
        /// 市场注册
        /// 0：是
        /// 1：否
        /// </summary>
        public bool IsSupportMarketRegest
        {
            get
            {
                // Plain string comparison: IMR "0" returns true, while "1", "", " 0" or a null
                // field all fall through to false, so anything other than the exact text "0" reads
                // as not supported.
                if (IMR != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场注册是否需要资金密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketRegestIsNeedFundPassword
        {
            get
            {
                // Same exact-"0" test applied to RIFP; an unset RIFP is null, which is not "0", so
                // the property reports that no fund password is needed.
                if (RIFP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场注册是否需要银行密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketRegestIsNeedBankPassword
        {
            get
            {
                // RIBP "0" gives true and "1" gives false; every other value, null included, also
                // gives false.
                if (RIBP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场解绑
        /// 0：是
        /// 1：否
        /// </summary>
        public bool IsSupportMarketDeleteRegest
        {
            get
            {
                // Unbinding support follows the same rule: only IMD equal to "0" returns true.
                if (IMD != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场解绑是否需要资金密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketDeleteRegestIsNeedFundPassword
        {
            get
            {
                // DIFP is compared as text with no parsing, so "00" returns false even though it
                // is numerically zero.
                if (DIFP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场解绑是否需要银行密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketDeleteRegestIsNeedBankPassword
        {
            get
            {
                // True only when DIBP is exactly "0".
                if (DIBP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场入金
        /// 0：是
        /// 1：否
        /// </summary>
        public bool IsSupportMarketInFund
        {
            get
            {
                // Deposit support is true only for IMI "0"; a missing IMI reads as unsupported.
                if (IMI != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场入金是否需要资金密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketInFundIsNeedFundPassword
        {
            get
            {
                // IIFP "0" returns true; any other text or null returns false.
                if (IIFP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场入金是否需要银行密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketInFundIsNeedBankPassword
        {
            get
            {
                // Same comparison on IIBP; anything unexpected falls to false.
                if (IIBP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场出金
        /// 0：是
        /// 1：否
        /// </summary>
        public bool IsSupportMarketOutFund
        {
            get
            {
                // Withdrawal support: IMO "0" returns true, everything else false.
                if (IMO != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场出金是否需要资金密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketOutFundIsNeedFundPassword
        {
            get
            {
                // OIFP is checked with the exact-"0" rule, so padded text such as " 0" counts as
                // false.
                if (OIFP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场出金是否需要银行密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool MarketOutFundIsNeedBankPassword
        {
            get
            {
                // True only for OIBP "0".
                if (OIBP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场查询余额
        /// 0：是
        /// 1：否
        /// </summary>
        public bool IsSupportQueryBalance
        {
            get
            {
                // IQB uses the same exact-"0" rule as the other support flags.
                if (IQB != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场查询余额是否需要资金密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool QueryBalanceIsNeedFundPassword
        {
            get
            {
                // QBIFP "0" gives true; null or "1" gives false.
                if (QBIFP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 市场查询余额是否需要银行密码
        /// 0：是
        /// 1：否
        /// </summary>
        public bool QueryBalanceIsNeedBankPassword
        {
            get
            {
                // QBIBP "0" gives true; any other value gives false.
                if (QBIBP != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 开始转账时间
        /// </summary>
        public string StartTransferAccountsTime
        {
            get
            {
                // STT is passed through as raw text; nothing here parses it or checks that it
                // comes before ETT.
                return STT;
            }
        }

        /// <summary>
        /// 结束转账时间
        /// </summary>
        public string EndTransferAccountsTime
        {
            get
            {
                // ETT is returned as stored text, in whatever format the field holds.
                return ETT;
            }
        }

        /// <summary>
        /// 是否需要子银行编号
        /// 0：是
        /// 1：否
        /// </summary>
        public bool IsNeeSubBankNumber
        {
            get
            {
                // ISB "0" means a sub-bank number is required; null or any other value means it is
                // not.
                if (ISB != "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 注册状态
        /// 1：用户已市场注册
        /// 2：用户未市场注册
        /// 3：用户已没有输入密码错误次数（表示允许输入密码，但是输入密码后，会返回密码错误信息并且错误状态+1）
        /// </summary>
        public short RegestState
        {
            get
            {
                // Converts IR with ConvertType.StrToShort on every read; IR "2" reads as 2, the
                // unregistered state in the doc comment.
                return ConvertType.StrToShort(IR);
            }
            set
            {
                // Stores the short as its decimal text, so assigning 1 sets IR to "1" and ToString
                // then writes <IR>1</IR>.
                IR = value.ToString();
            }
        }

        /// <summary>
        /// 银行密码名称
        /// </summary>
        public string BankPasswordName
        {
            get
            {
                return BPN;
            }
            set
            {
                // Stores the name unchanged; null is accepted and then returned by the getter.
                BPN = value;
            }
        }

        /// <summary>
        /// 电脑客户端特殊状态
        /// 0：允许绑定
        /// 1：不是一卡通
        /// 2：一卡通状态不正常
        /// </summary>
        public string PCSpecialState
        {
            get
            {
                return PCS;
            }
            set
            {
                // The state stays a string, so codes such as "2" are not converted to a number
                // here.
                PCS = value;
            }
        }

        /// <summary>
        /// 手机客户端特殊状态
        /// 0：允许绑定
        /// 1：不是一卡通
        /// 2：一卡通状态不正常
        /// 3：无匹配 
        /// </summary>
        public string MobileSpecialState
        {
            get
            {
                return MOS;
            }
            set
            {
                // Stored as given, with no check against the codes listed in the doc comment.
                MOS = value;
            }
        }

        /// <summary>
        /// Joins the tags into one string with no separators and no escaping of values; a null
        /// field becomes an empty tag such as &lt;BKN&gt;&lt;/BKN&gt;, because concatenating null
        /// gives an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<BKID>" + BKID + "</BKID>");
            sb.Append("<BKN>" + BKN + "</BKN>");
            sb.Append("<IMR>" + IMR + "</IMR>");
            sb.Append("<RIFP>" + RIFP + "</RIFP>");
            sb.Append("<RIBP>" + RIBP + "</RIBP>");
            sb.Append("<IMD>" + IMD + "</IMD>");
            sb.Append("<DIFP>" + DIFP + "</DIFP>");
            sb.Append("<DIBP>" + DIBP + "</DIBP>");
            sb.Append("<IMI>" + IMI + "</IMI>");
            sb.Append("<IIFP>" + IIFP + "</IIFP>");
            sb.Append("<IIBP>" + IIBP + "</IIBP>");
            sb.Append("<IMO>" + IMO + "</IMO>");
            sb.Append("<OIFP>" + OIFP + "</OIFP>");
            sb.Append("<OIBP>" + OIBP + "</OIBP>");
            sb.Append("<QBIFP>" + QBIFP + "</QBIFP>");
            sb.Append("<QBIBP>" + QBIBP + "</QBIBP>");
            sb.Append("<STT>" + STT + "</STT>");
            sb.Append("<ETT>" + ETT + "</ETT>");
            sb.Append("<ISB>" + ISB + "</ISB>");
            sb.Append("<IR>" + IR + "</IR>");
            sb.Append("<PCS>" + PCS + "</PCS>");
            return sb.ToString();
        }
    }
}

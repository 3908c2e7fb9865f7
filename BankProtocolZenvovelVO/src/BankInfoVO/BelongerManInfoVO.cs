/*
 * Read-only holder for one subordinate entry: three string fields exposed through getters, and a
 * ToString that writes them back as tag-wrapped text.
 */
using System;
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    public class BelongerManInfoVO
    {
        private String B;
        private String BT;
        private String FUT;

        public String BelongMan
        {
            get { return B; }
        }
        /// <summary>
        /// 银行下属客户1：交易会员；2：客户。
        /// </summary>
        public String BelongManType
        {
            get { return BT; }
        }
        /// <summary>
        /// 1：分账户；2：总账户。
        /// </summary>
        public String FundAccountType
        {
            get { return FUT; }
        }

        /// <summary>
        /// Tags reuse the field names, and a null field concatenates as empty, so an unset B yields
        /// "&lt;B&gt;&lt;/B&gt;" rather than throwing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("<B>" + B + "</B>");
            buffer.Append("<BT>" + BT + "</BT>");
            buffer.Append("<FUT>" + FUT + "</FUT>");
            return buffer.ToString();
        }
    }
}

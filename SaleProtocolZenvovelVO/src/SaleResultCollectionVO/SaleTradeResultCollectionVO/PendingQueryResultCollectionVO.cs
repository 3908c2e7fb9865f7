/*
 * Holds one pending order record as nine text fields, and every property can be both read and
 * written. The numeric setters store value.ToString(), and the matching getters parse that text
 * back through ConvertType. The text field therefore stays the only stored form, and ToString
 * always shows the latest values set.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class PendingQueryResultCollectionVO
    {
        /// <summary>
        /// Fields default to empty strings, so an object built without setting anything writes nine
        /// empty tag pairs.
        /// </summary>
        private string ON = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string P = string.Empty;
        private string TPQ = string.Empty;
        private string BPQ = string.Empty;
        private string PI = string.Empty;
        private string PN = string.Empty;
        private string PT = string.Empty;

        /// <summary>
        /// 委托订单NO
        /// </summary>
        public long OrderNo
        {
            get { return ConvertType.StrToLong(ON); }
            // Stores the number as text; for example OrderNo = 10025 sets ON to "10025", which the
            // getter parses again on the next read.
            set { ON = value.ToString(); }
        }

        /// <summary>
        /// 订单商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 订单商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
            set { CON = value; }
        }

        /// <summary>
        /// 订单价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(P); }
            // double.ToString() uses the current culture, so 12.5 is stored as "12.5" under an
            // invariant-style culture but may be stored with a comma under others; the getter
            // parses that text again through ConvertType.
            set { P = value.ToString(); }
        }

        /// <summary>
        /// 订单数量
        /// </summary>
        public long TotalPendingQty
        {
            get { return ConvertType.StrToLong(TPQ); }
            set { TPQ = value.ToString(); }
        }

        /// <summary>
        /// 余量
        /// </summary>
        public long BalancePendingQty
        {
            get { return ConvertType.StrToLong(BPQ); }
            // BalancePendingQty and TotalPendingQty are set independently, and nothing here keeps
            // the balance at or below the total.
            set { BPQ = value.ToString(); }
        }

        /// <summary>
        /// 委托人ID
        /// </summary>
        public string PersonID
        {
            get { return PI; }
            set { PI = value; }
        }

        /// <summary>
        /// 委托人名称
        /// </summary>
        public string PersonName
        {
            get { return PN; }
            set { PN = value; }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        public string PendingTime
        {
            get { return PT; }
            set { PT = value; }
        }

        /// <summary>
        /// Writes the fields in declaration order as &lt;TAG&gt;text&lt;/TAG&gt; pairs; after Price
        /// = 12.5 the P pair reads &lt;P&gt;12.5&lt;/P&gt; under an invariant-style culture.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ON>" + ON + "</ON>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<P>" + P + "</P>");
            sb.Append("<TPQ>" + TPQ + "</TPQ>");
            sb.Append("<BPQ>" + BPQ + "</BPQ>");
            sb.Append("<PI>" + PI + "</PI>");
            sb.Append("<PN>" + PN + "</PN>");
            sb.Append("<PT>" + PT + "</PT>");
            return sb.ToString();
        }
    }
}

/*
 * Holds one fund pool's balances for one owner as strings and parses them on each read. The pool
 * ID becomes a long, the owner type a short, and the outable and transferable amounts doubles, all
 * through ConvertType. None of the properties has a setter.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultListVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 资金池资金信息
    /// </summary>
    public class FundspoolFundInfoVO
    {
        /// <summary>
        /// 资金池ID
        /// </summary>
        private string FPID;

        /// <summary>
        /// 资金池拥有者
        /// </summary>
        private string B;

        /// <summary>
        /// 资金池拥有者类型:
        /// 0=个人资金池
        /// 1=机构资金池
        /// </summary>
        private string BT;

        /// <summary>
        /// 可转出资金
        /// </summary>
        private string OF;

        /// <summary>
        /// 可调拨资金
        /// </summary>
        private string TF;

        /// <summary>
        /// 资金池ID
        /// </summary>
        public long FundspoolID
        {
            get
            {
                // FPID "42" reads as 42; ToString still writes the original FPID text, not the
                // parsed long.
                return ConvertType.StrToLong(FPID);
            }
        }

        /// <summary>
        /// 资金池拥有者
        /// </summary>
        public string BelongMan
        {
            get
            {
                return B;
            }
        }

        /// <summary>
        /// 资金池拥有者类型:
        /// 0=个人资金池
        /// 1=机构资金池
        /// </summary>
        public short BelongManType
        {
            get
            {
                // BT "1" reads as 1, which the doc comment maps to an institution pool.
                return ConvertType.StrToShort(BT);
            }
        }

        /// <summary>
        /// 可转出资金
        /// </summary>
        public double OutableFunds
        {
            get
            {
                // Parsed fresh on each read from OF; the result is not cached.
                return ConvertType.StrToDouble(OF);
            }
        }

        /// <summary>
        /// 可调拨资金
        /// </summary>
        public double TransferableFunds
        {
            get
            {
                // TF is parsed independently of OF, so the two amounts are not compared here.
                return ConvertType.StrToDouble(TF);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Writes B before OF and BT after it, so the tag order differs from the order in which
            // the fields are declared.
            sb.Append("<FPID>" + FPID + "</FPID>");
            sb.Append("<B>" + B + "</B>");
            sb.Append("<OF>" + OF + "</OF>");
            sb.Append("<BT>" + BT + "</BT>");
            sb.Append("<TF>" + TF + "</TF>");
            return sb.ToString();
        }
    }
}

/*
 * Holds one ID document type as three strings: its ID, its name and its user type. Each has a
 * read-only getter that returns the stored text unchanged, and ToString writes them as CTI, CTN
 * and UT tags.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultListVO;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 证件类型信息
    /// </summary>
    public class CardTypeInfoVO
    {
        /// <summary>
        /// 证件类型ID
        /// </summary>
        private string CTI;
        /// <summary>
        /// 证件类型名称
        /// </summary>
        private string CTN;
        /// <summary>
        /// 证件用户类型
        /// 0个人,1机构
        /// </summary>
        private string UT;

        /// <summary>
        /// 证件类型ID
        /// </summary>
        public string CardTypeID
        {
            get
            {
                return CTI;
            }
        }

        /// <summary>
        /// 证件类型名称
        /// </summary>
        public string CardTypeName
        {
            get
            {
                return CTN;
            }
        }

        /// <summary>
        /// 证件用户类型
        /// 0个人,1机构
        /// </summary>
        public string UserType
        {
            get
            {
                // UT comes back as raw text, such as "0" or "1", with no conversion to a number.
                return UT;
            }
        }

        /// <summary>
        /// A null field gives an empty tag, for example &lt;CTN&gt;&lt;/CTN&gt;, because
        /// concatenating null yields an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<CTI>" + CTI + "</CTI>");
            sb.Append("<CTN>" + CTN + "</CTN>");
            sb.Append("<UT>" + UT + "</UT>");
            return sb.ToString();
        }
    }
}

/*
 * Holds a fund pool's ID and name as text. The ID is parsed to long on each read, the name is
 * returned as stored, and ToString writes both as FPID and FPN tags.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultListVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 资金池信息
    /// </summary>
    public class FundspoolInfoVO
    {
        /// <summary>
        /// 资金池ID
        /// </summary>
        private string FPID;
        /// <summary>
        /// 资金池名称
        /// </summary>
        private string FPN;

        /// <summary>
        /// 资金池ID
        /// </summary>
        public long FundspoolID
        {
            get
            {
                // FPID "7" reads as 7; ToString still writes the unparsed FPID text.
                return ConvertType.StrToLong(FPID);
            }
        }

        /// <summary>
        /// 资金池名称
        /// </summary>
        public string FundspoolName
        {
            get
            {
                return FPN;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<FPID>" + FPID + "</FPID>");
            sb.Append("<FPN>" + FPN + "</FPN>");
            return sb.ToString();
        }
    }
}

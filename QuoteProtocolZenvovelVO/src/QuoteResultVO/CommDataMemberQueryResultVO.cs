/*
 * Carries the return code and message of a commodity-variety query, keeping the code as text and
 * converting it at the property boundary.
 */
using UtilCommon;

using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultListVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    /// <summary>
    /// 商品行情品种查询结果VO
    /// </summary>
    public class CommDataMemberQueryResultVO
    {
        /// <summary>
        /// 应答码
        /// </summary>
        private string RETCODE;

        /// <summary>
        /// 应答码
        /// </summary>
        public long RetCode
        {
            // Setting 0 stores "0"; the getter parses it back with ConvertType.StrToLong.
            set { RETCODE = value.ToString(); }
            get { return ConvertType.StrToLong(RETCODE); }
        }
        
        /// <summary>
        /// 应答信息
        /// </summary>
        private string MESSAGE;

        /// <summary>
        /// 应答信息
        /// </summary>
        public string RetMessage
        {
            set { MESSAGE = value; }
            get { return MESSAGE; }
        }
    }
}

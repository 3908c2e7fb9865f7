/*
 * Carries a fund summary: usable, pre-deducted and total funds, holding profit or loss, and market
 * value. Each value is kept as received text and turned into a double by ConvertType.StrToDouble
 * on every property read, so no parsed number is stored. ToString prints the inherited return code
 * and message first, then the five raw fields.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 用户资金结果集类。
    /// </summary>
    public class FirmSumInfoResultVO : ResultVO
    {
        #region 变量

        /// <summary>
        /// Raw text fields starting as string.Empty. ToString shows this text, not the converted
        /// doubles the properties return.
        /// </summary>
        private string UF = string.Empty;
        private string DF = string.Empty;
        private string AF = string.Empty;
        private string HPL = string.Empty;
        private string MV = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 可用资金
        /// </summary>
        public double UsableFund
        {
            get { return ConvertType.StrToDouble(UF); }
        }
        /// <summary>
        /// 预扣资金
        /// </summary>
        public double DesirableFund
        {
            get { return ConvertType.StrToDouble(DF); }
        }
        /// <summary>
        /// 总资金
        /// </summary>
        public double AllFund
        {
            // AllFund is read from AF as given; this class does not compute it from the other fund
            // fields.
            get { return ConvertType.StrToDouble(AF); }
        }
        /// <summary>
        /// 持仓盈亏
        /// </summary>
        public double HoldProfitLoss
        {
            get { return ConvertType.StrToDouble(HPL); }
        }
        /// <summary>
        /// 总市值
        /// </summary>
        public double MarketValue
        {
            get { return ConvertType.StrToDouble(MV); }
        }

        #endregion

        #region 重写父类函数
        /// <summary>
        /// 结果集ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sb.Append("<UF>" + UF + "</UF>");
            sb.Append("<DF>" + DF + "</DF>");
            sb.Append("<AF>" + AF + "</AF>");
            sb.Append("<HPL>" + HPL + "</HPL>");
            sb.Append("<MV>" + MV + "</MV>");
            return sb.ToString();
        }
        #endregion
    }
}

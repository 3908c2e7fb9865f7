/*
 * Holds the quoted fees for a resale application on top of the inherited return code and message.
 * The three fee fields are parsed to doubles each time they are read, and the DU field is returned
 * as raw text. ToString writes the code, the message and then all four raw fields as tags.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 转卖申请结算费用VO
    /// </summary>
    public class HoldtoScoreFeeQueryResultVO : ResultVO
    {
        /// <summary>
        /// These fields have no initializer and start as null. ToString prints an unset one as an
        /// empty tag such as &lt;FIF&gt;&lt;/FIF&gt;.
        /// </summary>
        private string FIF;
        private string FSF;
        private string FTF;
        private string DU;
        /// <summary>
        /// 保险费
        /// </summary>
        public double FInsuranceFee
        {
            // Each fee getter parses its text with StrToDouble on every read, and the result is a
            // binary double rather than an exact decimal amount.
            get {return ConvertType.StrToDouble(FIF);}
        }
        /// <summary>
        /// 手续费
        /// </summary>
        public double FStorageFee
        {
            get {return ConvertType.StrToDouble(FSF);}
        }
        /// <summary>
        /// 保管费
        /// </summary>
        public double FTrusteeshipFee
        {
            get { return ConvertType.StrToDouble(FTF); }
        }
        /// <summary>
        /// 结算服务费
        /// </summary>
        public string DressUID
        {
            // Unlike the three fees, DU is handed back as its raw string with no numeric
            // conversion.
            get { return DU; }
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
            // The order is RETCODE, MESSAGE, FIF, FSF, FTF, DU. FIF comes before FSF here, which
            // is the reverse of the order used by HoldtoScoreQueryResultCollectionVO.
            StringBuilder Data = new StringBuilder();
            Data.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Data.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            Data.Append("<FIF>" + FIF + "</FIF>");
            Data.Append("<FSF>" + FSF + "</FSF>");
            Data.Append("<FTF>" + FTF + "</FTF>");
            Data.Append("<DU>" + DU + "</DU>");
            return Data.ToString();
        }
    }
}

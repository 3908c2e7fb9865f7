/*
 * Carries a bank balance alongside the inherited RETCODE and MESSAGE. The balance is kept as the
 * raw string BKB and is parsed to a Double on each read of BankBalance, while ToString shows the
 * raw string.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using System.Xml.Serialization;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    [XmlRoot("root")]
    public class BalanceQueryResultVO : ResultVO
    {
        #region 属性
        private String BKB;
        #endregion

        #region 类方法
        /// <summary>
        /// 银行账户余额
        /// </summary>
        public Double BankBalance
        {
            // For example, a BKB of "1024.50" reads as 1024.5.
            get { return ConvertType.StrToDouble(BKB); }
        } 

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            str.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            str.Append("<BKB>" + BKB + "</BKB>");
            return str.ToString();
        }
        #endregion
    }
}

/*
 * Reports, as raw strings, whether the market balance and the fund balance each need the fund
 * password, together with the inherited RETCODE and MESSAGE. Both flags are returned exactly as
 * stored, with no conversion to bool, so callers compare the text themselves. ToString writes all
 * four values as tags.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using Crypt.Util;
using System.Xml.Serialization;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    [XmlRoot("root")]
    public class MarketInfoQueryResultVO : ResultVO
    {
        #region 属性
        /// <summary>
        /// 市场账户余额是否需要资金密码
        /// </summary>
        private String MBIFP;

        /// <summary>
        /// 资金账户余额是否需要资金密码
        /// </summary>
        private String FBIFP;
        #endregion

        #region 类方法
        /// <summary>
        /// 市场账户余额是否需要资金密码
        /// </summary>
        public String MarketBalanceNeedFundsPassword
        {
            // Returns null unless MBIFP has been filled; no default value is substituted.
            get { return MBIFP; }
        }

        /// <summary>
        /// 资金账户余额是否需要资金密码
        /// </summary>
        public String FundBalanceNeedFundsPassword
        {
            get { return FBIFP; }
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            str.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            str.Append("<MBIFP>" + MBIFP + "</MBIFP>");
            str.Append("<FBIFP>" + FBIFP + "</FBIFP>");
            return str.ToString();
        }
        #endregion
    }
}

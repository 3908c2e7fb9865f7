/*
 * Carries a current time and date as the two strings CUT and CUD, alongside the inherited RETCODE
 * and MESSAGE. The values are not parsed into DateTime, so their format is whatever was stored,
 * and ToString writes all four values as tags.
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
    public class SystimeQueryResultVO : ResultVO
    {
        #region 属性
        /// <summary>
        /// 银行当前时间
        /// </summary>
        private String CUT;

        /// <summary>
        /// 银行当前日期
        /// </summary>
        private String CUD;
        #endregion

        #region 类方法

        /// <summary>
        /// 银行当前时间
        /// </summary>
        public String CurrentUniversalTime
        {
            // The value is returned raw, so a caller that needs a DateTime must parse it and
            // handle null itself.
            get { return CUT; }
        }

        /// <summary>
        /// 银行当前日期
        /// </summary>
        public String CurrentUniversalDate
        {
            get { return CUD; }
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            str.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            str.Append("<CUT>" + CUT + "</CUT>");
            str.Append("<CUD>" + CUD + "</CUD>");

            return str.ToString();
        }

        #endregion
    }
}

/*
 * Reports a fund account type code parsed from the string FUT, together with the inherited RETCODE
 * and MESSAGE.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    [XmlRoot("root")]
    public class UserTypeQueryResultVO : ResultVO
    {
        #region 属性
        private String FUT;
        #endregion

        #region 类方法
        /// <summary>
        /// 资金账户类型
        /// 参考:TradeBussiness.Property.EShareholderType
        /// </summary>
        public Int16 FundAccountType
        {
            // FUT is parsed to Int16 with ConvertType.StrToShort on every read, so "2" reads as 2.
            // ToString shows the raw FUT text instead.
            get { return ConvertType.StrToShort(FUT); }
        }
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            str.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            str.Append("<FUT>" + FUT + "</FUT>");
            return str.ToString();
        }
        #endregion
    }
}

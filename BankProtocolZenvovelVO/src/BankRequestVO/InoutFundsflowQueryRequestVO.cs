/*
 * Carries the inout_fundsflow_query request, a paged query filtered by user, session, date range,
 * operation type, bank number and state. Each value is stored in a private string field and
 * exposed through a property whose XmlElement name matches that field, so the serialized elements
 * use the short codes. Unlike the sibling request classes, SessionID here is a string property
 * rather than an Int64. GetResponseVO pairs the request with a new InoutFundsflowQueryResponseVO,
 * and ToString dumps all nine fields.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using UtilCommon;
using Crypt.Util;
using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// Mod_InoutFunds模块请求VO
    /// </summary>
    [XmlRoot("root")]
    public class InoutFundsflowQueryRequestVO : RequestVO
    {
        #region 属性
        private String U;
        private String SD;
        private String ED;
        private String IOTY;
        private String PN;
        private String PS;
        private String SI;  
        private String TBI;
        private String ST;

        #endregion

        #region 重载
        /// <summary>
        /// Produces display text: a protocolName header, then each raw field in tag form. A field
        /// that was never set yields an empty tag such as &lt;PN&gt;&lt;/PN&gt;, because
        /// concatenating a null string adds nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<SI>" + SI + "</SI>");
            str.Append("<SD>" + SD + "</SD>");
            str.Append("<ED>" + ED + "</ED>");
            str.Append("<IOTY>" + IOTY + "</IOTY>");
            str.Append("<PN>" + PN + "</PN>");
            str.Append("<PS>" + PS + "</PS>");
            str.Append("<TBI>" + TBI + "</TBI>");
            str.Append("<ST>" + ST + "</ST>");
            return str.ToString();
        }

        #endregion

        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.inout_fundsflow_query.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override ResponseVO GetResponseVO()
        {
            return new InoutFundsflowQueryResponseVO();
        }


        /// <summary>
        /// 交易员账户
        /// </summary>
        [XmlElement("U")]
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// SessionID
        /// </summary>
        [XmlElement("SI")]
        public String SessionID
        {
            get { return SI; }
            // The setter calls ToString on the incoming string, so the stored value equals the
            // assigned one, and assigning null throws a NullReferenceException.
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        [XmlElement("SD")]
        public String StartDate
        {
            get { return SD; }
            set { SD = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        [XmlElement("ED")]
        public String EndDate
        {
            get { return ED; }
            set { ED = value; }
        }

        /// <summary>
        /// 银支操作类型
        /// </summary>
        [XmlElement("IOTY")]
        public short OperationType
        {
            // IOTY is parsed on each read with ConvertType.StrToShort; setting 2 stores "2".
            get { return ConvertType.StrToShort(IOTY); }
            set { IOTY = value.ToString(); }
        }

        /// <summary>
        /// 分页查询当前的页号
        /// </summary>
        [XmlElement("PN")]
        public String CurPageNumber
        {
            // Page number and page size stay as text and are sent exactly as given, with no range
            // check in this class.
            get { return PN; }
            set { PN = value; }
        }

        /// <summary>
        /// 分页查询时每页记录数
        /// </summary>
        [XmlElement("PS")]
        public String RowsOfPage
        {
            get { return PS; }
            set { PS = value; }
        }

        /// <summary>
        /// 适配银行号码
        /// </summary>
        [XmlElement("TBI")]
        public String TransferBankID
        {
            // TBI and ST are passed through untouched, and they are the last two tags in ToString.
            get { return TBI; }
            set { TBI = value; }
        }

        /// <summary>
        /// 支持状态
        /// </summary>
        [XmlElement("ST")]
        public String State
        {
            get { return ST; }
            set { ST = value; }
        } 

        #endregion
    }
}

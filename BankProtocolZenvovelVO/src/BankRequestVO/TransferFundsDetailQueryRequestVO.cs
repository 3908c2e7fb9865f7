/*
 * Describes a transfer-detail query marked for XML with root element root, carrying the user ID in
 * element U and the session ID in element SI. SetProtocolName tags it transfer_fundsdetail_query,
 * GetResponseVO supplies the matching TransferFundsDetailQueryResponseVO, and ToString prints the
 * same two values as text.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using UtilCommon;
using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// 银行转账内容查询请求VO
    /// </summary>
    [XmlRoot("root")]
    public class TransferFundsDetailQueryRequestVO : RequestVO
    {
        #region 属性

        private String U;
        private String SI;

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
        public Int64 SessionID
        {
            // SI holds the ID as text: setting 42 stores "42", and the getter parses it back with
            // ConvertType.StrToLong.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        #endregion

        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_fundsdetail_query.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override ResponseVO GetResponseVO()
        {
            return new TransferFundsDetailQueryResponseVO();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Output is a header line such as ##########transfer_fundsdetail_query##########
            // followed by <U>…</U><SI>…</SI>, with no separator between the two tags.
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<SI>" + SI + "</SI>");
            return str.ToString();
        }
        #endregion
    }
}

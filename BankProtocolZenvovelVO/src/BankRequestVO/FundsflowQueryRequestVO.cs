/*
 * Paged request for fund flow records: the caller sets user, session, page number, page size, sort
 * field and direction, and a fund pool index. Numeric properties are stored as text and parsed
 * back on read, and FundsflowQueryResponseVO is supplied as the matching response object.
 */
using System;
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    public class FundsflowQueryRequestVO : RequestVO
    {
        private String U;
        private String PN;
        private String PS;
        private String SF;
        private String ISD;
        private String FPI;
        private String SI;

        public String UserID
        {
            get { return U; }
            set { U = value; }
        }
        public long CurPageNumber
        {
            // PN is parsed with ConvertType.StrToInt, not StrToLong as PS and SI are, and the
            // result is widened to the long property type.
            get { return ConvertType.StrToInt(PN); }
            set { PN = value.ToString();}
        }
        public long RowsOfPage
        {
            get { return ConvertType.StrToLong(PS); }
            set { PS = value.ToString(); }
        }
        public String SortField
        {
            get { return SF; }
            set { SF = value; }
        }
        /// <summary>
        /// Direction is held as text in ISD; for example 1 is stored as "1" and read back with
        /// ConvertType.StrToShort.
        /// </summary>
        public Int16 SortDirect
        {
            get { return ConvertType.StrToShort(ISD); }
            set { ISD = value.ToString(); }
        }
        public String FundPoolIndex
        {
            get { return FPI; }
            set { FPI = value; }
        }
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new FundsflowQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.fundsflow_query.ToString();
        }

        /// <summary>
        /// Every field is written, in the order U, SI, PN, PS, SF, ISD, FPI; unset ones show as
        /// empty tags.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<PN>" + this.PN + "</PN>");
            buffer.Append("<PS>" + this.PS + "</PS>");
            buffer.Append("<SF>" + this.SF + "</SF>");
            buffer.Append("<ISD>" + this.ISD + "</ISD>");
            buffer.Append("<FPI>" + this.FPI + "</FPI>");
            return buffer.ToString();
        }
    }
}

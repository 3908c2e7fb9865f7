/*
 * Builds the fund-info query for one funds pool from the account code, session ID, pool ID, fund
 * password and the short value IQA. The numeric values are kept as decimal text, and the password
 * is encrypted in its setter. SetProtocolName picks EProtocolName.fundspool_fundinfo_query,
 * GetResponseVO supplies a FundspoolFundinfoQueryResponseVO, and ToString writes the header line
 * with U, SI and FPID.
 */
namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    using BankProtocol.Zenvovel.VO.BankResponseVO;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using Crypt.Util;
    using System.Text;
    using UtilCommon;

    public class FundspoolFundinfoQueryRequestVO : RequestVO
    {
        private string FP;
        private string FPID;
        private string IQA;
        private string SI;
        private string U;

        public override string ToString()
        {
            // FP and IQA are not written, so the text shows which pool was queried but not the
            // password or the IQA value.
            return new StringBuilder().Append("##########" + this.protocolName + "##########\r\n").Append("<U>" + this.U + "</U>").Append("<SI>" + this.SI + "</SI>").Append("<FPID>" + this.FPID + "</FPID>").ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "fundspool_fundinfo_query".
            base.protocolName = EProtocolName.fundspool_fundinfo_query.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new FundspoolFundinfoQueryResponseVO();
        }

        public string FundPassword
        {
            get
            {
                return this.FP;
            }
            set
            {
                // After FundPassword = "x", reading the property yields DESCrypt.Encrypt("x"), not
                // "x".
                this.FP = DESCrypt.Encrypt(value);
            }
        }

        public long FundspoolID
        {
            get
            {
                return ConvertType.StrToLong(this.FPID);
            }
            set
            {
                // For example, 42 is stored as "42" and the getter parses it back through
                // ConvertType.StrToLong.
                this.FPID = value.ToString();
            }
        }

        public short IsQueryAdditionCount
        {
            get
            {
                return ConvertType.StrToShort(this.IQA);
            }
            set
            {
                // short.ToString gives plain decimal text, e.g. 1 becomes "1", which the getter
                // reads back through ConvertType.StrToShort.
                this.IQA = value.ToString();
            }
        }

        public long SessionID
        {
            get
            {
                return ConvertType.StrToLong(this.SI);
            }
            set
            {
                this.SI = value.ToString();
            }
        }

        public string UserID
        {
            get
            {
                return this.U;
            }
            set
            {
                this.U = value;
            }
        }
    }
}

/*
 * Request for a transfer fee quote: holds user, session, bank, direction and amount, keeping each
 * as a string field and converting numbers at the property boundary with ConvertType. It is
 * answered by FeeQueryResponseVO, which carries the same fee_query protocol name.
 */
using System;
using System.Linq;
using System.Text;
using BankProtocol.Zenvovel.VO.BankResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    public class FeeQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 用户唯一标示ID
        /// </summary>
        private String U;
        /// <summary>
        /// SI, OIT and OIM keep the text form of the numeric SessionID, InoutType and InoutMoney
        /// properties.
        /// </summary>
        private String SI;
        private String BI;
        private String OIT;
        private String OIM;

        /// <summary>
        /// 用户唯一标示ID
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// 用户在系统登陆成功后会话唯一标示ID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        /// <summary>
        /// 银行ID
        /// </summary>
        public String BankID
        {
            get { return BI; }
            // value.ToString() on a string keeps it unchanged; a null BankID throws here.
            set { BI = value.ToString(); }
        }
        /// <summary>
        /// 转账方向 1:转出；2:转入
        /// </summary>
        public Int16 InoutType
        {
            get { return ConvertType.StrToShort(OIT); }
            set { OIT = value.ToString(); }
        }
        /// <summary>
        /// 转账金额
        /// </summary>
        public double InoutMoney
        {
            get { return ConvertType.StrToDouble(OIM); }
            // double.ToString() uses the current culture, so 12.5 may be stored as "12.5" or
            // "12,5" depending on it.
            set { OIM = value.ToString(); }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.fee_query.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override ResponseVO GetResponseVO()
        {
            return new FeeQueryResponseVO();
        }

        /// <summary>
        /// BI is not part of the output; only U, SI, OIT and OIM follow the header line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("##########" + this.protocolName + "##########\r\n");

            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");

            buffer.Append("<OIT>" + this.OIT + "</OIT>");
            buffer.Append("<OIM>" + this.OIM + "</OIM>");

            return buffer.ToString();
        }
    }
}

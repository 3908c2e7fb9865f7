/*
 * Represents one row of firm funds data. Every value is kept as raw text under a short tag name,
 * and each read-only property converts it on every read. Amounts, limits and rates convert to
 * Double, the two JTC alert limits convert to Int64, and JingTouCun, status and member type are
 * returned as text. ToString emits all fifteen tags.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    public class FirmFundsCollectionVO
    {
        /// <summary>
        /// The fields start as null and this class has no setters for them. The trailing comments
        /// name the property that reads each one.
        /// </summary>
        private String PF = null;//  PureFL
        private String TF = null;// TradeFL
        private String DF = null;// DuiChongFL
        private String RM = null;//  RiskMargin
        private String JTC = null;// JingTouCun
        private String TFF = null;// MemberFundAlertLimit
        private String CFF = null;//  CustomerFundAlertLimit
        private String TTF = null;// MemberFreezeLimit
        private String TJTCF = null;// JingTouCunAlertLimit
        private String TMJTCF = null;// JingTouCunMaxAlertLimit
        private String STA = null;// FirmFundsStatus
        private String MT = null;// MemberType
        private String CP = null;// DeductionDotDiff
        private String TCF = null;// CustomerCurDayClosePL
        private String MRF = null;// MinComputeReserve
        /// <summary>
        /// The tag order mostly follows the fields, but CP comes last, after TCF and MRF.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strVar = new StringBuilder();
            strVar.Append("<PF>" + PF + "</PF>");
            strVar.Append("<TF>" + TF + "</TF>");
            strVar.Append("<DF>" + DF + "</DF>");
            strVar.Append("<RM>" + RM + "</RM>");
            strVar.Append("<JTC>" + JTC + "</JTC>");
            strVar.Append("<TFF>" + TFF + "</TFF>");
            strVar.Append("<CFF>" + CFF + "</CFF>");
            strVar.Append("<TTF>" + TTF + "</TTF>");
            strVar.Append("<TJTCF>" + TJTCF + "</TJTCF>");
            strVar.Append("<TMJTCF>" + TMJTCF + "</TMJTCF>");
            strVar.Append("<STA>" + STA + "</STA>");
            strVar.Append("<MT>" + MT + "</MT>");
            strVar.Append("<TCF>" + TCF + "</TCF>");
            strVar.Append("<MRF>" + MRF + "</MRF>");
            strVar.Append("<CP>" + CP + "</CP>");
            return strVar.ToString();
        }
        
        /// <summary>
        /// Nothing is cached, so every read parses the stored text again.
        /// </summary>
        public Double PureFL
        {
            get { return ConvertType.StrToDouble(PF); }
        }

        public Double TradeFL
        {
            get { return ConvertType.StrToDouble(TF); }
        }

        /// <summary>
        /// CustomerCurDayClosePL is backed by TCF, which the ToString output prints near the end.
        /// </summary>
        public Double CustomerCurDayClosePL
        {
            get { return ConvertType.StrToDouble(TCF); }
        }

        public Double DuiChongFL
        {
            get { return ConvertType.StrToDouble(DF); }
        }

        public Double RiskMargin
        {
            get { return ConvertType.StrToDouble(RM); }
        }

        /// <summary>
        /// JingTouCun is returned as text, while the two alert limits tied to it below are read as
        /// Int64.
        /// </summary>
        public String JingTouCun
        {
            get { return JTC; }
        }

        public Double MemberFundAlertLimit
        {
            get { return ConvertType.StrToDouble(TFF); }
        }

        public Double CustomerFundAlertLimit
        {
            get { return ConvertType.StrToDouble(CFF); }
        }

        public Double MemberFreezeLimit
        {
            get { return ConvertType.StrToDouble(TTF); }
        }

        /// <summary>
        /// Both JTC alert limits parse as Int64, unlike the Double funds limits above.
        /// </summary>
        public Int64 JingTouCunAlertLimit
        {
            get { return ConvertType.StrToLong(TJTCF); }
        }

        public Int64 JingTouCunMaxAlertLimit
        {
            get { return ConvertType.StrToLong(TMJTCF); }
        }

        /// <summary>
        /// The status and member type come back as the raw text, with no conversion or mapping of
        /// codes.
        /// </summary>
        public String FirmFundsStatus
        {
            get { return STA; }
        }

        public String MemberType
        {
            get { return MT; }
        }

        /// <summary>
        /// DeductionDotDiff reads CP, and MinComputeReserve below reads MRF.
        /// </summary>
        public Double DeductionDotDiff
        {
            get { return ConvertType.StrToDouble(CP); }
        }

        public Double MinComputeReserve
        {
            get { return ConvertType.StrToDouble(MRF); }
        }
    }

}

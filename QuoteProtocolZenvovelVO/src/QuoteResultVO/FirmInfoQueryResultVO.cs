/*
 * Holds the result of a fund query for a trader's member account. Nineteen string fields cover
 * opening equity and balance, the day's deposits and withdrawals, profit-and-loss, fee and margin,
 * frozen amounts, delivery margins and fees, current equity, the risk rate and the account status.
 * Each field has a read-only property; every one except the status is parsed as double on each
 * read. ToString prints RETCODE and MESSAGE, which are not declared in this class, followed by the
 * nineteen fields as tags in declaration order.
 */
using System;
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultVO
{
    /// <summary>
    /// 交易员所在会员（客户）资金信息查询结果
    /// </summary>
    public class FirmInfoQueryResultVO : ResultVO
    {
        #region 内部管理字段

        /// <summary>
        /// The fields keep the text as received, and no member of this class assigns them. The
        /// properties parse them on demand, so a stored "10000.50" gives 10000.5.
        /// </summary>
        private String IC;//期初权益
        private String IBF;//期初余额
        private String IOF;//当日出入金
        private String CFL;//当日浮动盈亏
        private String CTPL;//当日转让（平仓）盈亏
        private String CF;//当日手续费
        /// <summary>
        /// The three order-frozen fields (OFF, OFM and OFE) are separate entries; this class never
        /// adds them up.
        /// </summary>
        private String CM;//当日占用保证金
        private String OFF;//委托冻结资金
        private String OTFF;//其他冻结资金
        private String OFM;//委托冻结保证金
        private String OFE;//委托冻结手续费
        private String YDF;//上日延期费
        private String CDM;//当日交收保证金
        private String YDM;//上日交收保证金
        private String DF;//交收货款
        private String OC;//其他变动
        /// <summary>
        /// The class only stores the current equity and risk rate; it does not derive them from the
        /// other fields.
        /// </summary>
        private String CC;//当前权益
        private String FR;//风险率
        /// <summary>
        /// The status is a code letter kept as a string. The letters are listed in the comment on
        /// the field.
        /// </summary>
        private String AS;//账户状态（U正常 N强平 F报警 D平仓 C）

        #endregion

        #region 属性

        /// <summary>
        /// 期初权益
        /// </summary>
        public double InitCapital
        {
            // Every numeric property from here to FundRisk parses its text as double on each read.
            get { return ConvertType.StrToDouble(IC); }
        }

        /// <summary>
        /// 期初余额
        /// </summary>
        public double InitBalanceFunds
        {
            get { return ConvertType.StrToDouble(IBF); }
        }

        /// <summary>
        /// 当日出入金
        /// </summary>
        public double InOutFund
        {
            get { return ConvertType.StrToDouble(IOF); }
        }

        /// <summary>
        /// 当日浮动盈亏
        /// </summary>
        public double CurDayFL
        {
            get { return ConvertType.StrToDouble(CFL); }
        }

        /// <summary>
        /// 当日转让（平仓）盈亏
        /// </summary>
        public double CurDayTransferPL
        {
            get { return ConvertType.StrToDouble(CTPL); }
        }

        /// <summary>
        /// 当日手续费
        /// </summary>
        public double CurDayFee
        {
            get { return ConvertType.StrToDouble(CF); }
        }

        /// <summary>
        /// 当日占用保证金
        /// </summary>
        public double CurDayMargin
        {
            get { return ConvertType.StrToDouble(CM); }
        }

        /// <summary>
        /// 委托冻结资金
        /// </summary>
        public double OrderFrozenFund
        {
            get { return ConvertType.StrToDouble(OFF); }
        }

        /// <summary>
        /// 其他冻结资金
        /// </summary>
        public double OtherFrozenFund
        {
            get { return ConvertType.StrToDouble(OTFF); }
        }

        /// <summary>
        /// 委托冻结保证金
        /// </summary>
        public double OrderFrozenMargin
        {
            get { return ConvertType.StrToDouble(OFM); }
        }

        /// <summary>
        /// 委托冻结手续费
        /// </summary>
        public double OrderFrozenFee
        {
            get { return ConvertType.StrToDouble(OFE); }
        }

        /// <summary>
        /// 上日延期费
        /// </summary>
        public double YesterdayDelayFee
        {
            get { return ConvertType.StrToDouble(YDF); }
        }

        /// <summary>
        /// 当日交收保证金
        /// </summary>
        public double CurDayDeliveryMargin
        {
            get { return ConvertType.StrToDouble(CDM); }
        }

        /// <summary>
        /// 上日交收保证金
        /// </summary>
        public double YesterdayDeliveryMargin
        {
            get { return ConvertType.StrToDouble(YDM); }
        }

        /// <summary>
        /// 交收货款
        /// </summary>
        public double DeliveryFunds
        {
            get { return ConvertType.StrToDouble(DF); }
        }

        /// <summary>
        /// 其他变动
        /// </summary>
        public double OtherChange
        {
            get { return ConvertType.StrToDouble(OC); }
        }

        /// <summary>
        /// 当前权益
        /// </summary>
        public double CurrentCapital
        {
            get { return ConvertType.StrToDouble(CC); }
        }

        /// <summary>
        /// 风险率
        /// </summary>
        public double FundRisk
        {
            // FR is parsed as received, with no scaling. "0.85" gives 0.85.
            get { return ConvertType.StrToDouble(FR); }
        }

        /// <summary>
        /// 账户状态（U正常 N强平 F报警 D平仓 C）
        /// </summary>
        public string AccountStatus
        {
            // The status is returned as the raw string and is not checked against the listed
            // codes.
            get { return AS; }
        }

        #endregion

        public override String ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            // RETCODE and MESSAGE come first and are not declared in this class. The nineteen
            // fields follow in declaration order, as raw text.
            sbTmp.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sbTmp.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sbTmp.Append("<IC>" + this.IC + "</IC>");
            sbTmp.Append("<IBF>" + this.IBF + "</IBF>");
            sbTmp.Append("<IOF>" + this.IOF + "</IOF>");
            sbTmp.Append("<CFL>" + this.CFL + "</CFL>");
            sbTmp.Append("<CTPL>" + this.CTPL + "</CTPL>");
            sbTmp.Append("<CF>" + this.CF + "</CF>");
            sbTmp.Append("<CM>" + this.CM + "</CM>");
            sbTmp.Append("<OFF>" + this.OFF + "</OFF>");
            sbTmp.Append("<OTFF>" + this.OTFF + "</OTFF>");
            sbTmp.Append("<OFM>" + this.OFM + "</OFM>");
            sbTmp.Append("<OFE>" + this.OFE + "</OFE>");
            sbTmp.Append("<YDF>" + this.YDF + "</YDF>");
            sbTmp.Append("<CDM>" + this.CDM + "</CDM>");
            sbTmp.Append("<YDM>" + this.YDM + "</YDM>");
            sbTmp.Append("<DF>" + this.DF + "</DF>");
            sbTmp.Append("<OC>" + this.OC + "</OC>");
            sbTmp.Append("<CC>" + this.CC + "</CC>");
            sbTmp.Append("<FR>" + this.FR + "</FR>");
            sbTmp.Append("<AS>" + this.AS + "</AS>");
            return sbTmp.ToString();
        }
    }
}

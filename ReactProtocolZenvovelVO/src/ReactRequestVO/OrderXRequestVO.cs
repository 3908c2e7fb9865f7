/*
 * Carries an orderx request: an order with stop-loss and stop-profit prices and an expiry type,
 * stored field by field as text. Typed properties format numbers into the fields when set and
 * parse them back with ConvertType when read; string properties pass through unchanged. ToString
 * lays the fields out as tags after a header naming the protocol. GetResponseVO supplies an
 * OrderXResponseVO to receive the reply.
 */
using System;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class OrderXRequestVO : RequestVO
    {
        /// <summary>
        /// The fields have no initializer, so they start as null and print as empty tags until
        /// their property is set.
        /// </summary>
        private string U;//USER_ID			是	String	交易员号		
        private string BS;//BUY_SELL				是	Int	买卖标志（0：买 1：卖）		
        private string COI;//COMMODITY_ID		是	String	品种代码		
        private string OP;//ORDER_PRICE		是	Double	委托价格		
        private string OQ;//ORDER_QUANTITY		是	Int	委托数量		
        private string SL;//STOP_LOSS_PRICE		是	Double	止损价		
        private string SP;//STOP_PROFIT_PRICE		是	Double	止盈价		
        /// <summary>
        /// ED gets no conversion, unlike the prices, so whatever string the caller passes to
        /// ValidityType is sent as it is.
        /// </summary>
        private string ED;//EXPIRE_DATE       是      String  有效期类型
        private string OI;//			是	String	交易商代码，代表交易员代理的客户		
        private string SI;//SESSION_ID       是   LONG   用户会话ID（在系统状态查询协议中返回）
        private string TI;//TRAN_CODE        是   LONG   随机码（在系统状态查询协议中返回）
        private string PT;//是否部成部撤（为空或者0认为是全成全撤，1为部成部撤）



        override public String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("##########" + protocolName + "##########\r\n");
            // Tags are written as U, SI, BS, COI, OP, OQ, OI, TI, PT and then SL, SP, ED. This
            // differs from declaration order, so keep it in mind when comparing the output with
            // the field list.
            builder.Append("<U>" + U + "</U>");
            builder.Append("<SI>" + SI + "</SI>");
            builder.Append("<BS>" + BS + "</BS>");
            builder.Append("<COI>" + COI + "</COI>");
            builder.Append("<OP>" + OP + "</OP>");
            builder.Append("<OQ>" + OQ + "</OQ>");
            builder.Append("<OI>" + OI + "</OI>");
            builder.Append("<TI>" + TI + "</TI>");
            builder.Append("<PT>" + PT + "</PT>");
            builder.Append("<SL>" + SL + "</SL>");
            builder.Append("<SP>" + SP + "</SP>");
            builder.Append("<ED>" + ED + "</ED>");
            return builder.ToString();
        }

        override public ResponseVO GetResponseVO()
        {
            // Returns a new response object on each call, so no reply object is shared between
            // requests.
            return new OrderXResponseVO();
        }

        override public Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            // The header text becomes orderx, the enum member name.
            protocolName = EProtocolName.orderx.ToString();
        }
        /// <summary>
        /// 交易员编号
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// 买卖标志（0买，1卖）
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }
        /// <summary>
        /// 品种编码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            get { return ConvertType.StrToDouble(OP); }
            set { OP = value.ToString(); }
        }
        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQuantity
        {
            get { return ConvertType.StrToLong(OQ); }
            set { OQ = value.ToString(); }
        }
        /// <summary>
        /// 止损价格
        /// </summary>
        public double StopLossPrice
        {
            get { return ConvertType.StrToDouble(SL); }
            // Stop prices round-trip like OrderPrice. Assigning 3100.5 stores the double's text,
            // and the getter parses that text again.
            set { SL = value.ToString(); }
        }
        /// <summary>
        /// 止盈价格
        /// </summary>
        public double StopProfitPrice
        {
            get { return ConvertType.StrToDouble(SP); }
            set { SP = value.ToString(); }
        }
        /// <summary>
        /// 有效期类型
        /// </summary>
        public string ValidityType
        {
            get { return ED; }
            set { ED = value; }
        }
        /// <summary>
        /// 交易商编码，标识代理人管理的客户
        /// </summary>
        public string TradeTargerID
        {
            get { return OI; }
            set { OI = value; }
        }
        /// <summary>
        /// 会话编号
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        /// <summary>
        /// 随机码
        /// </summary>
        public string RandomKey
        {
            get { return TI; }
            set { TI = value; }
        }
        /// <summary>
        /// 是否部成部撤（为空或者0认为是全成全撤，1为部成部撤）
        /// </summary>
        public short IsPartTrade
        {
            get { return ConvertType.StrToShort(PT); }
            // Assigning 1 stores "1" and selects the partial mode described above. Leaving PT
            // unset prints <PT></PT>.
            set { PT = value.ToString(); }
        }
    }
}

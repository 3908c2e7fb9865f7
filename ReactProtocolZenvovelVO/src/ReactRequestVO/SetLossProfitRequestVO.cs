/*
 * Describes a set_loss_profit request, which gives stop-loss and stop-profit prices for a holding
 * identified by commodity, holding number and direction. All seven values live as strings. Typed
 * properties format numbers into them on set and parse them with ConvertType on get. ToString
 * writes the fields as tags in declaration order under a header carrying the protocol name.
 * GetResponseVO supplies a SetLossProfitResponseVO for the reply, and IsSafeCommunicateUrl returns
 * true for every instance.
 */
#region

using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using UtilCommon;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    /// <summary>
    /// 设置持仓单止损止盈请求
    /// </summary>
    public class SetLossProfitRequestVO : RequestVO
    {
        #region 请求字段

        /// <summary>
        /// 交易员账号
        /// </summary>
        private String U;

        /// <summary>
        /// 商品代码
        /// </summary>
        private String COI;

        /// <summary>
        /// 持仓单号
        /// </summary>
        private String HN;

        /// <summary>
        /// 买卖方向
        /// </summary>
        private String BS;

        /// <summary>
        /// 止损价
        /// </summary>
        private String SL;

        /// <summary>
        /// 止盈价
        /// </summary>
        private String SP;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        #endregion

        #region 获得关联应答VO

        public override ResponseVO GetResponseVO()
        {
            // Returns a new response object on each call, tying this request to
            // SetLossProfitResponseVO.
            return new SetLossProfitResponseVO();
        }

        #endregion

        #region 是否需要安全通讯

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        #endregion

        #region 属性与赋值函数

        /// <summary>
        /// 交易员账号
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public String CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldingID
        {
            // Setting 1001 stores "1001" in HN, and the getter parses it back to 1001.
            get { return ConvertType.StrToLong(HN); }
            set { HN = value.ToString(); }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySellType
        {
            // BuySellType writes the BS tag. Any short is accepted and sent as its digits.
            get { return ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }

        /// <summary>
        /// 止损价
        /// </summary>
        public double StopLossPrice
        {
            // Both prices round-trip through text: assigning 25.5 stores the double's string form,
            // and reading parses it again.
            get { return ConvertType.StrToDouble(SL); }
            set { SL = value.ToString(); }
        }

        /// <summary>
        /// 止盈价
        /// </summary>
        public double StopProfitPrice
        {
            get { return ConvertType.StrToDouble(SP); }
            set { SP = value.ToString(); }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        #endregion

        #region 设置协议名

        protected override void SetProtocolName()
        {
            // The header text is the enum member name, set_loss_profit.
            this.protocolName = EProtocolName.set_loss_profit.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName + "##########\r\n");
            // Tags follow declaration order: U, COI, HN, BS, SL, SP, SI. An unset price prints as
            // <SL></SL> rather than 0.
            stb.Append("<U>" + U + "</U>");
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<HN>" + HN + "</HN>");
            stb.Append("<BS>" + BS + "</BS>");
            stb.Append("<SL>" + SL + "</SL>");
            stb.Append("<SP>" + SP + "</SP>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }

        #endregion
    }
}

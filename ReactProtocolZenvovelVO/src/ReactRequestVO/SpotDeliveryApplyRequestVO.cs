/*
 * Builds a spot delivery application request that carries the trade details for delisting, with
 * every field stored as a string. Numeric properties format their value into the field when set
 * and convert it back with ConvertType when read; the spread goes through decimal rather than
 * double. ToString prints all nine fields as tags in declaration order behind a
 * spot_delivery_apply header. GetResponseVO pairs the request with SpotDeliveryApplyResponseVO.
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
    /// 现货即期交收申请（摘牌）请求
    /// </summary>
    public class SpotDeliveryApplyRequestVO : RequestVO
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
        /// 买卖方向
        /// </summary>
        private String BS;

        /// <summary>
        /// 仓单号
        /// </summary>
        private String BIS;

        /// <summary>
        /// 摘牌数量
        /// </summary>
        private String DQ;

        /// <summary>
        /// 摘牌价格
        /// </summary>
        private String DP;

        /// <summary>
        /// 交易员点差
        /// </summary>
        private String MP;

        /// <summary>
        /// 挂牌会员
        /// </summary>
        private String BI;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        #endregion

        #region 获得关联应答VO

        public override ResponseVO GetResponseVO()
        {
            // Returns a new response object on each call.
            return new SpotDeliveryApplyResponseVO();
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
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            // Any short is accepted here and sent as its digits in the BS tag.
            get { return ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }

        /// <summary>
        /// 仓单号
        /// </summary>
        public String BillID
        {
            // BillID writes the BIS tag and is sent as given. DelistMember further down writes BI,
            // so the two tag names differ by one letter.
            get { return BIS; }
            set { BIS = value; }
        }

        /// <summary>
        /// 摘牌数量
        /// </summary>
        public long DelistQty
        {
            // DelistQty round-trips through DQ: setting 200 stores "200", and reading returns 200.
            get { return ConvertType.StrToLong(DQ); }
            set { DQ = value.ToString(); }
        }

        /// <summary>
        /// 摘牌价格
        /// </summary>
        public double DelistPrice
        {
            get { return ConvertType.StrToDouble(DP); }
            set { DP = value.ToString(); }
        }

        /// <summary>
        /// 交易员点差
        /// </summary>
        public decimal TraderDotff
        {
            // The spread uses decimal, so a value such as 0.5m is stored as the exact text "0.5",
            // not a double's binary approximation.
            get { return ConvertType.StrToDecimal(MP); }
            set { MP = value.ToString(); }
        }

        /// <summary>
        /// 挂牌会员
        /// </summary>
        public String DelistMember
        {
            get { return BI; }
            set { BI = value; }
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
            this.protocolName = EProtocolName.spot_delivery_apply.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName + "##########\r\n");
            // Tags follow declaration order. An unset MP prints as <MP></MP> rather than a zero
            // spread.
            stb.Append("<U>" + U + "</U>");
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<BS>" + BS + "</BS>");
            stb.Append("<BIS>" + BIS + "</BIS>");
            stb.Append("<DQ>" + DQ + "</DQ>");
            stb.Append("<DP>" + DP + "</DP>");
            stb.Append("<MP>" + MP + "</MP>");
            stb.Append("<BI>" + BI + "</BI>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }

        #endregion
    }
}

/*
 * Describes the delivery bill query request, with a user ID, a commodity ID, a delivery quantity
 * and a session ID all kept as strings. Two numeric properties convert between long and text.
 * SetProtocolName supplies delivery_bill_query, GetResponseVO hands back a
 * DeliveryBillQueryResponseVO, and ToString dumps the four fields for logging.
 */
#region
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using UtilCommon;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    public class DeliveryBillQueryRequestVO : RequestVO
    {
        #region 请求字段

        private String U;
        private String COI;
        private String DQ;
        private String SI;

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            // Tags come out in the order U, SI, COI, DQ; unset fields print as empty elements
            // because null concatenates as an empty string.
            stb.Append("<U>" + U + "</U>");
            stb.Append("<SI>" + SI + "</SI>");
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<DQ>" + DQ + "</DQ>");
            return stb.ToString();
        }
        #endregion

        #region 获得关联应答VO
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryBillQueryResponseVO();
        }
        #endregion

        #region 是否需要安全通讯
        /// <summary>
        /// Returns true for every instance, whatever the field values are.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        #endregion

        #region 属性与赋值函数
        /// <summary>
        /// 交易商账号
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public String CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// 交收申请量
        /// </summary>
        public long DeliveryQty
        {
            // DeliveryQty and sessionID both store their long value as text: assigning 150 writes
            // "150" into DQ, and reading parses it back through ConvertType.StrToLong.
            get { return ConvertType.StrToLong(DQ); }
            set { DQ = value.ToString(); }
        }
        /// <summary>
        /// 会话ID
        /// </summary>
        public long sessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        #endregion

        #region 设置协议名
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_bill_query.ToString();
        }
        #endregion
    }
}

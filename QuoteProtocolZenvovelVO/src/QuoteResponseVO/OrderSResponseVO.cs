/*
 * Holds the reply to a market order: a single result object exposed read-only, the orders protocol
 * name, and a ToString that prints the result or a marker when it is null.
 */
#region

using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResultVO;

#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResponseVO
{
    /// <summary>
    /// 市价委托（点价下单）应答
    /// </summary>
    public class OrderSResponseVO : ResponseVO
    {
        #region 响应字段

        /// <summary>
        /// Nothing in this class assigns RESULT; the Result property only reads it.
        /// </summary>
        private OrderSResultVO RESULT;

        #endregion

        #region 实体

        /// <summary>
        /// response的实体
        /// </summary>
        public OrderSResultVO Result
        {
            get { return RESULT; }
        }

        #endregion

        protected override void SetProtocolName()
        {
            // The enum member name "orders" is used verbatim as the protocol name.
            this.protocolName = EProtocolName.orders.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName + "##########\r\n");
            // A null result is written as a marker string instead of throwing, so the log still
            // records the reply header.
            if (this.RESULT != null)
            {
                stb.Append(this.RESULT.ToString());
            }
            else
            {
                stb.Append("RESULT为null");
            }
            return stb.ToString();
        }
    }
}

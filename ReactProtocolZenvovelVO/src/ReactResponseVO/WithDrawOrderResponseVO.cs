/*
 * Represents the reply to an order withdrawal. The protocol name comes from the order_wd enum
 * member, and a single result is exposed read-only through Result. ToString prints a banner
 * followed by the result text, or a null placeholder.
 */
#region
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class WithDrawOrderResponseVO : ResponseVO
    {
        #region 响应字段
        private WithDrawOrderResultVO RESULT;
        #endregion

        #region 实体
        /// <summary>
        /// response的实体
        /// </summary>
        public WithDrawOrderResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        protected override void SetProtocolName()
        {
            // Calling ToString on the enum gives the member name, so protocolName is the text
            // order_wd, which the banner shows.
            this.protocolName = EProtocolName.order_wd.ToString();
        }

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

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

/*
 * Reply to a trade-area management request. It exposes one read-only result object and names
 * itself issue_exchange_manage, matching the request class. ToString writes a framed header and
 * then the result's text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace  BillProtocol.Zenvovel.VO.SaleResponseVO
{
    /// <summary>
    /// 商品货款交易专区管理 应答VO
    /// </summary>
    public class SaleExchangeManageResponseVO : ResponseVO
    {
        #region 属性
        #region 应答VO
        /// <summary>
        /// Starts as null. Result returns it unchanged.
        /// </summary>
        private Zenvovel.VO.SaleResultVO.SaleExchangeManageResultVO RESULT = null;
        
        /// <summary>
        ///商品货款交易专区管理 结果VO
        /// </summary>
        public Zenvovel.VO.SaleResultVO.SaleExchangeManageResultVO Result
        {
            get { return RESULT; }
        }
        #endregion 应答VO
        #endregion 属性

        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            strRev.Append("##########" + protocolName + "##########\r\n");
            // When RESULT is null, the placeholder RESULT为null is written instead, so the text
            // never ends right after the header.
            if (RESULT != null)
            {
                strRev.Append(RESULT.ToString());
            }
            else
            {
                strRev.Append("RESULT为null");
            }
            return strRev.ToString();
        }

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_exchange_manage.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

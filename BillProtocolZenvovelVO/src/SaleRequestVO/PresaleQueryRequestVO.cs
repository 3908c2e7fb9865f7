using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.SaleRequestVO
{
    /// <summary>
    /// 预售申请查询 请求VO (SaleProtocolZenvovelVO's SaleTradeRequestVO.PresaleQueryRequestVO, answered by this part's PresaleQueryResponseVO)
    /// </summary>
    public class PresaleQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 获得应答VO(基类虚方法实现)
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new Zenvovel.VO.SaleResponseVO.PresaleQueryResponseVO();
        }

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.presale_query.ToString();
        }

        /// <summary>
        /// 是否是安全的通讯地址
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
    }
}

/*
 * Sends one XML or one binary request and returns its filled response, or null when the exchange
 * fails.
 */
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace CommunicateInterface.Zenvovel.Interface
{
    /// <summary>
    /// 与服务器交互的接口；通讯失败时返回 null
    /// </summary>
    public interface ICommunicate
    {
        ResponseVO GetRepsonseVOByRequestVO(RequestVO requestVO);

        BinaryResponseVO GetRepsonseVOByRequestVO(BinaryRequestVO requestVO);
    }
}

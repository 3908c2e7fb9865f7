/*
 * Empty ResultVO subclass that adds no members and relies entirely on ResultVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    public class SpecialBankURLQueryRequestVO : ResultVO
    {
    }
}

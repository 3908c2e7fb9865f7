using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
    /// <summary>
    /// 确认配送费 结果VO
    /// </summary>
    public class ConfirmDispatchFeeResultVO : ResultVO
    {
    }
}

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
    /// <summary>
    /// 申请区间编码 结果VO
    /// </summary>
    public class GetSelectnumQueryResultVO : ResultVO
    {
    }
}

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
    /// <summary>
    /// 撤销出库申请 结果VO
    /// </summary>
    public class LogoutOutBillResultVO : ResultVO
    {
    }
}

/*
 * Renders the spot delivery application reply as two tags, RETCODE then MESSAGE, read from the
 * inherited ResultVO and inserted unescaped.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 现货即期交收申请（摘牌）返回的返回码结构
    /// </summary>
    public class SpotDeliveryApplyResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder sbTmp = new StringBuilder();
            sbTmp.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sbTmp.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sbTmp.ToString();
        }
    }
}

/*
 * Keeps no state beyond ResultVO and overrides ToString to write RETCODE followed by MESSAGE as
 * XML-style elements. Values are concatenated as stored, and a null value produces an empty
 * element because concatenation treats null as empty.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleDeliveryApplyResultVO : ResultVO
    {
        #region 重写父类函数

        /// <summary>
        /// 结果集ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }

        #endregion
    }
}

/*
 * Result object that adds one quantity field, AQ, to the inherited return code and message. The
 * value is kept as text and converted to and from long through the AssignQty property.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleRatioAssignMaxQtyQueryResultVO : ResultVO
    {
        /// <summary>
        /// 指定交货最大数量
        /// </summary>
        private string AQ = "0";
        /// <summary>
        /// The text starts as "0". Setting 150 stores "150", and ToString then emits
        /// &lt;AQ&gt;150&lt;/AQ&gt; after the MESSAGE element.
        /// </summary>
        public long AssignQty
        {
            get { return UtilCommon.ConvertType.StrToLong(AQ); }
            set { AQ = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sb.Append("<AQ>" + AQ + "</AQ>");
            return sb.ToString();
        }
    }
}

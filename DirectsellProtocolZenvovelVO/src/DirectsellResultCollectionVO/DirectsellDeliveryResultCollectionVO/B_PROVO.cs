/*
 * Holds one key and value pair as raw strings and renders it as a pair of tagged elements; both
 * getters return the stored text unchanged.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 提单属性列表中的属性
    /// </summary>
    public class B_PROVO
    {
        /// <summary>
        /// 标识
        /// </summary>
        private string PRO_K;

        /// <summary>
        /// 值
        /// </summary>
        private string PRO_V;

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            // The key element is always written before the value element, and a null key or value
            // concatenates as empty text, giving an empty PRO_K element.
            build.Append("<PRO_K>" + PRO_K + "</PRO_K>");
            build.Append("<PRO_V>" + PRO_V + "</PRO_V>");

            return build.ToString();
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string propertyKey
        {
            get { return PRO_K; }
        }

        /// <summary>
        /// 值
        /// </summary>
        public string propertyValue
        {
            get { return PRO_V; }
        }
    }
}

/*
 * Holds one property value as raw text and renders it as a single V tag.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 属性值
    /// </summary>
    public class KeyValueVO
    {
        /// <summary>
        /// 属性值
        /// </summary>
        public string Value
        {
            get { return V; }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        private string V;

        #region ToString 方法用于被发送文本使用
        /// <summary>
        ///重载ToString 返回请求文本
        /// </summary>
        /// <returns>请求文本</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // A null V gives <V></V>, since concatenating null yields an empty string. Other text
            // is inserted exactly as stored.
            stringBuilder.Append("<V>" + V + "</V>");

            return stringBuilder.ToString();
        }
        #endregion
    }
}

/*
 * Describes one position entry in the delivery position query and holds only the commodity code as
 * raw text.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收查看持仓
    /// </summary>
    public class DeliveryHoldQueryResultCollectionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return CM_ID; }
        }

        #region 私有属性 用于被发送文本使用


        /// <summary>
        /// 商品代码
        /// </summary>
        private string CM_ID = string.Empty;

        #endregion

        #region ToString 方法用于被发送文本使用
        /// <summary>
        ///重载ToString 返回请求文本
        /// </summary>
        /// <returns>请求文本</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // With CM_ID still at its empty default, this emits <CM_ID></CM_ID>. Any other value
            // is inserted exactly as stored.
            stringBuilder.Append("<CM_ID>" + CM_ID + "</CM_ID>");

            return stringBuilder.ToString();
        }
        #endregion
    }
}

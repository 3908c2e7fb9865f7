/*
 * Describes one delivery trading node with its session times. Each value is kept as a string field
 * named after its tag and exposed through read-only properties. ToString writes the fields back
 * out as tagged text in a fixed order.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收节点交易时间
    /// </summary>
    public class DeliveryNodeTimeResultCollectionVO
    {
        /// <summary>
        /// 节点代码
        /// </summary>
        public string TraderNodeNO
        {
            get { return SI; }
        }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string TraderNodeName
        {
            get { return SN; }
        }

        /// <summary>
        /// 交易时间类型
        /// </summary>
        public short TradeTimeType
        {
            // This is the only property here that is converted, via ConvertType.StrToShort. ST
            // starts as an empty string, and what that turns into is decided by the helper.
            get { return ConvertType.StrToShort(ST); }
        }

        /// <summary>
        /// 开盘时间
        /// </summary>
        public string TradeBegainTime
        {
            // Times and dates stay strings and are never parsed here, so their format is whatever
            // text the field holds.
            get { return BT; }
        }

        /// <summary>
        ///闭盘时间
        /// </summary>
        public string TraderEndTime
        {
            get { return ET; }
        }

        /// <summary>
        /// 交易开始日期
        /// </summary>
        public string TraderStartDate
        {
            get { return BD; }
        }

        /// <summary>
        ///交易结束日期
        /// </summary>
        public string TraderEndDate
        {
            get { return ED; }
        }

        #region 私有属性 用于被发送文本使用

        /// <summary>
        /// 节点代码
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// 节点名称
        /// </summary>
        private string SN = string.Empty;

        /// <summary>
        /// 交易时间类型(6连续竞价)
        /// </summary>
        private string ST = string.Empty;

        /// <summary>
        /// 开市时间
        /// </summary>
        private string BT = string.Empty;

        /// <summary>
        /// 闭市时间
        /// </summary>
        private string ET = string.Empty;

        /// <summary>
        /// 交易开始日期
        /// </summary>
        private string BD = string.Empty;

        /// <summary>
        /// 交易结束日期
        /// </summary>
        private string ED = string.Empty;

        #endregion

        #region ToString 方法用于被发送文本使用
        /// <summary>
        ///重载ToString 返回请求文本
        /// </summary>
        /// <returns>请求文本</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Tag order is SI, SN, ST, BT, ET, BD, ED, matching the field order. Fields still at
            // their empty default produce empty pairs such as <BT></BT>.
            stringBuilder.Append("<SI>" + SI + "</SI>");
            stringBuilder.Append("<SN>" + SN + "</SN>");
            stringBuilder.Append("<ST>" + ST + "</ST>");
            stringBuilder.Append("<BT>" + BT + "</BT>");
            stringBuilder.Append("<ET>" + ET + "</ET>");
            stringBuilder.Append("<BD>" + BD + "</BD>");
            stringBuilder.Append("<ED>" + ED + "</ED>");

            return stringBuilder.ToString();
        }
        #endregion
    }
}

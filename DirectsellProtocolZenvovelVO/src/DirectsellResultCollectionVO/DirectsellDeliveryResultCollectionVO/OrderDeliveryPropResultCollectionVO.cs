/*
 * Describes one custom delivery property attached to an order. Four string properties read and
 * write their fields directly, and IsMustRead converts to and from a short. ToString writes the
 * five fields as tagged text.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    public class OrderDeliveryPropResultCollectionVO
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public string PropertyID
        {
            get { return PI; }
            // These are plain pass-through setters: whatever string is assigned, including null,
            // goes out unchanged in ToString.
            set { PI = value; }
        }

        /// <summary>
        /// 属性名称
        /// </summary>
        public string PropertyName
        {
            get { return PN; }
            set { PN = value; }
        }

        /// <summary>
        /// 自定义属性值
        /// </summary>
        public string PropertyValue
        {
            get { return PV; }
            set { PV = value; }
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string ClassifyPropertyID
        {
            get { return PTI; }
            set { PTI = value; }
        }

        /// <summary>
        /// 是否必选（1:是  0:否）
        /// </summary>
        public short IsMustRead
        {
            get { return ConvertType.StrToShort(IR); }
            // Setting 1 stores "1" and setting 0 stores "0". The getter parses IR again through
            // ConvertType.StrToShort on every read.
            set { IR = value.ToString(); }
        }
        /// <summary>
        /// 属性ID
        /// </summary>
        private string PI;

        /// <summary>
        /// 属性名称
        /// </summary>
        private string PN;

        /// <summary>
        /// 自定义属性值
        /// </summary>
        private string PV;

        /// <summary>
        /// 标识
        /// </summary>
        private string PTI;

        /// <summary>
        /// 是否必选（1:是  0:否）
        /// </summary>
        private string IR;

        #region ToString 方法用于被发送文本使用
        /// <summary>
        ///重载ToString 返回请求文本
        /// </summary>
        /// <returns>请求文本</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Tag order is PI, PN, PV, PTI, IR. Unset fields start as null and come out as empty
            // pairs such as <PV></PV>.
            stringBuilder.Append("<PI>" + PI + "</PI>");
            stringBuilder.Append("<PN>" + PN + "</PN>");
            stringBuilder.Append("<PV>" + PV + "</PV>");
            stringBuilder.Append("<PTI>" + PTI + "</PTI>");
            stringBuilder.Append("<IR>" + IR + "</IR>");

            return stringBuilder.ToString();
        }
        #endregion
    }
}

using System.Linq;
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 查询自定义属性
    /// </summary>
    public class BreedPropResultCollectionVO
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public string PropertyID
        {
            // PI and PN have setters, so callers may rename a property after it is received.
            get { return PI; }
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
        /// 取值范围类型(0:整数 1.小数 2.字符 3.年份)
        /// </summary>
        public short IsHaveKEY
        {
            // HVD codes the value range type: 0 integer, 1 decimal, 2 text, 3 year.
            get { return ConvertType.StrToShort(HVD); }
        }

        /// <summary>
        /// 属性值排序号
        /// </summary>
        public string SortNO
        {
            get { return SN; }
        }

        /// <summary>
        /// 属性值分类标识
        /// </summary>
        public string PropertyValueClassifyID
        {
            get { return PTI; }
        }

        /// <summary>
        /// 属性值类型(0.下拉类型, 1.输入类型)
        /// </summary>
        public short PropertyValueType
        {
            // PVT codes how a value is given: 0 for a drop-down, 1 for free input.
            get { return ConvertType.StrToShort(PVT); }
        }

        /// <summary>
        /// 是否必选（1:是  0:否）
        /// </summary>
        public short IsMustRead
        {
            // Setting IsMustRead stores the short's text in IR, e.g. 1 becomes "1".
            get { return ConvertType.StrToShort(IR); }
            set { IR = value.ToString(); }
        }

        /// <summary>
        /// 自定义属性的属性值对象集合（属性值字段可重复）
        /// </summary>
        public KeyValueListVO KeyValue
        {
            // May be null when the reply carried no value list; ToString checks both levels before
            // use.
            get { return VDL; }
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
        /// 取值范围类型(0:整数 1.小数 2.字符 3.年份)
        /// </summary>
        private string HVD;

        /// <summary>
        /// 属性值对象
        /// </summary>
        private KeyValueListVO VDL;

        /// <summary>
        /// 属性值排序号
        /// </summary>
        private string SN;

        /// <summary>
        /// 属性值类型(0.下拉类型, 1.输入类型)
        /// </summary>
        private string PVT;

        /// <summary>
        /// 属性值分类标识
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

            stringBuilder.Append("<PI>" + PI + "</PI>");
            stringBuilder.Append("<PN>" + PN + "</PN>");
            stringBuilder.Append("<HVD>" + HVD + "</HVD>");
            stringBuilder.Append("<SN>" + SN + "</SN>");
            stringBuilder.Append("<IR>" + IR + "</IR>");
            stringBuilder.Append("<PVT>" + PVT + "</PVT>");
            stringBuilder.Append("<PTI>" + PTI + "</PTI>");
            // Both the wrapper and its inner list are checked, since either can be missing; with
            // neither, only the scalar tags are written.
            if (KeyValue != null && KeyValue.KeyValueVOList != null)
            {
                for (int i = 0; i < KeyValue.KeyValueVOList.Count; i++)
                {
                    // Each value renders as its own V tag, so repeated values appear once per
                    // entry in list order.
                    stringBuilder.Append(KeyValue.KeyValueVOList[i].ToString());
                }
            }

            return stringBuilder.ToString();
        }
        #endregion
    }
}

/*
 * Defines a property-list result and its entry type: PROlistVO exposes a list of PROVO, and each
 * PROVO holds one property name and one property value as text. Both are read-only from outside,
 * and neither assigns its fields in its own code.
 */
using System.Collections.Generic;
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 查询属性列表----在回掉类中定义----在返回结果集中----返回结果
    /// <summary>
    /// 查询属性列表
    /// </summary>
    public class PROlistVO
    {
        /// <summary>
        /// 属性列表
        /// </summary>
        private List<PROVO> PRO;
        /// <summary>
        /// 获得属性列表
        /// </summary>
        public List<PROVO> KeyValueVOList
        {
            get
            {
                // Returns the PRO reference as held, not a copy, so a list that was never assigned
                // reaches the caller as null.
                return PRO;
            }
        }
    }
#endregion 查询属性列表----在回掉类中定义----在返回结果集中----返回结果

#region 商品属性单个实体----在回掉类中定义----在返回结果集中----返回结果
    /// <summary>
    /// 商品属性单个实体
    /// </summary>
    public class PROVO
    {
        /// <summary>
        /// 属性名称
        /// </summary>
        private string PRO_N;
        /// <summary>
        /// 属性值
        /// </summary>
        private string PRO_V;

        /// <summary>
        /// 属性名称
        /// </summary>
        public string propertyName
        {
            get 
            { 
                // PRO_N and PRO_V have no initializer, so unlike the string.Empty fields
                // elsewhere, these getters can return null.
                return PRO_N; 
            }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public string propertyValue
        {
            get 
            { 
                return PRO_V; 
            }
        }

        /// <summary>
        /// 重写Tostring输出实体属性
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Concatenating a null string adds nothing, so a null name or value yields an empty
            // element instead of throwing.
            StringBuilder xml = new StringBuilder();
            xml.Append("<PRO_N>" + PRO_N + "</PRO_N>");
            xml.Append("<PRO_V>" + PRO_V + "</PRO_V>");
            // For an entry whose fields were never assigned, the output is
            // <PRO_N></PRO_N><PRO_V></PRO_V>.
            return xml.ToString();
        }

    }

#endregion 商品属性单个实体----在回掉类中定义----在返回结果集中----返回结果

}

/*
 * Wraps a list of B_PROVO property entries and exposes it through a property with only a getter.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;


namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 属性单获取列表----在回掉类中定义----在返回结果集中----返回属性
    /// <summary>
    /// 属性单获取列表
    /// </summary>
    public class BPROlistVO
    {
        /// <summary>
        /// 品种属性列表对象
        /// </summary>
        private List<B_PROVO> B_PRO;
        /// <summary>
        /// 返回品种属性列表
        /// </summary>
        public List<B_PROVO> KeyValueVOList
        {
            // Returns the B_PRO reference itself; nothing in this class assigns it, so it is null
            // unless set from outside this class's code.
            get
            {
                return B_PRO;
            }
        }
    }
#endregion 属性单获取列表----在回掉类中定义----在返回结果集中----返回属性

}

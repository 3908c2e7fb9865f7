/*
 * Holds the rows of a delivery-property query as a list of OrderDeliveryPropResultCollectionVO,
 * exposed through a property with only a getter.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 交割属性查询返回结果集列表
    /// <summary>
    /// 交割属性查询返回结果
    /// </summary>
    public class OrderDeliveryPropQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<OrderDeliveryPropResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<OrderDeliveryPropResultCollectionVO> ResultCollection
        {
            get
            {
                // Returns REC directly, so the caller and this object share one list; nothing in
                // this class assigns it, so it may be null.
                return REC;
            }
        }
    }
#endregion 交割属性查询返回结果集列表

}

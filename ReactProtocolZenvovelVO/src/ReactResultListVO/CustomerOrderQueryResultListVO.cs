/*
 * Exposes the personal order query records held in REC through a get-only property, so outside
 * code can read or edit the list but cannot swap in a new one.
 */
using System.Collections.Generic;

using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 个人委托查询结果列表VO
    /// </summary>
    public class CustomerOrderQueryResultListVO
    {
        /// <summary>
        /// 个人委托查询信息数据集合
        /// </summary>
		private List<CustomerOrderCollectionVO> REC;

        /// <summary>
        /// 个人委托查询结果集合
        /// </summary>
		public List<CustomerOrderCollectionVO> CustomerOrderQueryList
		{
			get
			{
				return this.REC;
			}
		}
        
    }
}

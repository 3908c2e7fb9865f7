/*
 * Exposes the special-member records through a getter only; REC has no initializer here, so the
 * response dump checks it for null before looping.
 */
using System.Collections.Generic;

using QuoteProtocol.Zenvovel.VO;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    /// <summary>
    /// 特殊会员查询结果列表VO
    /// </summary>
    public class EspecialMemberQueryResultListVO
    {
        /// <summary>
        /// 特殊会员查询信息数据集合
        /// </summary>
		private List<EspecialMemberCollectionVO> REC;

        /// <summary>
        /// 特殊会员查询结果集合
        /// </summary>
		public List<EspecialMemberCollectionVO> EspecialMemberQueryList
		{
			get
			{
				return this.REC;
			}
		}
        
    }
}

/*
 * Exposes a member's holding detail records through a get-only property over REC, returning the
 * stored list reference rather than a copy, or null if nothing has set it.
 */
using System.Collections.Generic;

using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    ///<summary>
    ///持有明细查询结果列表VO
    ///</summary>
    public class HoldDetailInfoResultListVO
    {
        /// <summary>
		/// 会员持有明细查询信息数据集合
		/// </summary>
		private List<HoldDetailCollectionVO> REC;

        /// <summary>
		/// 会员持有明细查询信息数据集合
		/// </summary>
		public List<HoldDetailCollectionVO> HoldingDetailInfoList
		{
			get
			{
				return this.REC;
			}
		}
        
    }
}

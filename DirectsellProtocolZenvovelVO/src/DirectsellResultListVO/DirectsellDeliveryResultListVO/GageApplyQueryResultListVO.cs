/*
 * Holds the rows of a warehouse-receipt exercise-result query as a list of
 * GageApplyQueryResultCollectionVO, read-only.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 仓单行权结果查询返回结果集列表
    /// <summary>
	/// 仓单行权结果查询返回结果
	/// </summary>
   	public class GageApplyQueryResultListVO
	{
		/// <summary>
		/// 返回结果集列表
		/// </summary>
		private List<GageApplyQueryResultCollectionVO> REC; 
		/// <summary>
		///获取返回结果集列表
		/// </summary>
		public List<GageApplyQueryResultCollectionVO> ResultCollection
		 {
		  get
		    {  
		    // Hands back REC as held, sharing the instance with the caller; no assignment here, so
		    // it may be null.
		    return REC;   
		    }
		  }
	  }
#endregion 仓单行权结果查询返回结果集列表

}

/*
 * Holds the rows of a warehouse-receipt settlement order query as a
 * DeliverySettleapplyQueryResultCollectionVO list.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 仓单结算委托查询返回结果集列表
    /// <summary>
	/// 仓单结算委托查询返回结果
	/// </summary>
   	public class DeliverySettleapplyQueryResultListVO
	{
		/// <summary>
		/// 返回结果集列表
		/// </summary>
		private List<DeliverySettleapplyQueryResultCollectionVO> REC; 
		/// <summary>
		///获取返回结果集列表
		/// </summary>
		public List<DeliverySettleapplyQueryResultCollectionVO> ResultCollection
		 {
		  get
		    {  
		    // Returns the held reference unchanged; REC has no assignment in this class, so it
		    // stays null unless set from outside.
		    return REC;   
		    }
		  }
	  }
#endregion 仓单结算委托查询返回结果集列表

}

/*
 * Holds the rows of a buy-holding quantity query as a list of DeliveryHoldQueryResultCollectionVO
 * behind a get-only property.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 买持仓量查询返回结果集列表
    /// <summary>
	/// 买持仓量查询返回结果
	/// </summary>
	public class DeliveryHoldQueryResultListVO
	{
		/// <summary>
		/// 返回结果集列表
		/// </summary>
		private List<DeliveryHoldQueryResultCollectionVO> REC; 
		/// <summary>
		///获取返回结果集列表
		/// </summary>
		public List<DeliveryHoldQueryResultCollectionVO> ResultCollection
		 {
		  get
		    {  
		    // Returns REC without copying; since no code in this class assigns it, callers should
		    // expect null when nothing filled it.
		    return REC;   
		    }
		  }
	  }
#endregion 买持仓量查询返回结果集列表

}

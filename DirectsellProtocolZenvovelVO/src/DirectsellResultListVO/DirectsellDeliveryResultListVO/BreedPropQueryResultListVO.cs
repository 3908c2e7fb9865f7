/*
 * Holds the row list of a commodity-property query result, typed to BreedPropResultCollectionVO,
 * behind a property with only a getter.
 */
using System.Collections.Generic;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO
{
#region 商品属性查询返回结果集列表
    /// <summary>
	/// 商品属性查询返回结果
	/// </summary>
	public class BreedPropQueryResultListVO
	{
		/// <summary>
		/// 返回结果集列表
		/// </summary>
		private List<BreedPropResultCollectionVO> REC; 
		/// <summary>
		///获取返回结果集列表
		/// </summary>
		public List<BreedPropResultCollectionVO> ResultCollection
		 {
		  // Hands back the REC reference directly; no code in this class assigns it, so it reads
		  // as null unless assigned from outside.
		  get
		    {  
		    return REC;   
		    }
		  }
	  }
#endregion 商品属性查询返回结果集列表

}

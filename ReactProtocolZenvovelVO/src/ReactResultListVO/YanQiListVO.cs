/*
 * Wraps a list of YanQiInfoVO records behind a get-only property that returns the list instance
 * itself.
 */
using System.Collections.Generic;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
	/// <summary>
	/// <功能>延期交收协议对象VO</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class YanQiListVO
	{
        /// <功能>延期交收列表</功能>
        private List<YanQiInfoVO> YAS;

        public List<YanQiInfoVO> YanQiList
        {
            get { return this.YAS;}
        }
    }
}

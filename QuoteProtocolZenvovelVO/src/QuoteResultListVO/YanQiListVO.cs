/*
 * Wraps the list of YanQiInfoVO entries held in YAS and hands out that same list object through
 * the read-only YanQiList property.
 */
#region
using System.Collections.Generic;
using QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    public class YanQiListVO
    {
        /// <summary>
        /// 延期交收信息表
        /// </summary>
        private List<YanQiInfoVO> YAS;
        /// <summary>
        /// 延期交收信息表
        /// </summary>
        public List<YanQiInfoVO> YanQiList
        {
            get { return YAS; }
        }
    }
}

/*
 * Holds a single commodity code as raw text; the getter returns it unchanged, and ToString wraps
 * it in a COI element.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    public class DirectfirmCommodityResultCollectionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI;

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            // COI has no initializer, so an unset code renders as an empty COI element.
            build.Append("<COI>" + COI + "</COI>");

            return build.ToString();
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }
    }
}

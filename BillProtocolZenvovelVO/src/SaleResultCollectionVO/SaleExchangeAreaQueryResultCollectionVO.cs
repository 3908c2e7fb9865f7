/*
 * One row of a trade-area query reply. It holds a single area name as text, with a getter and a
 * ToString that writes it in an AN tag.
 */
using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultCollectionVO
{
    /// <summary>
    /// 商品货款交易专区查询 Collection-VO
    /// </summary>
    public class SaleExchangeAreaQueryResultCollectionVO
    {
        #region 接收的VO属性

        /// <summary>
        /// Starts as an empty string, so an unfilled row prints &lt;AN&gt;&lt;/AN&gt;.
        /// </summary>
        private string AN = string.Empty;

        #endregion 属性

        #region 转换后的属性

        /// <summary>
        /// 货物配款专区名称
        /// </summary>
        public string AreaName
        {
            get
            {
                return AN;
            }
        }
        #endregion 转换后的属性

        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();

            strRev.Append("<AN>" + AN + "</AN>");
            return strRev.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

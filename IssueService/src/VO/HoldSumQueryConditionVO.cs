/*
 * Carries a single commodity code as a query condition. CommodityID defaults to an empty string
 * rather than null.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 盘中持仓汇总查询条件VO类
    /// </summary>
    public class HoldSumQueryConditionVO
    {
        #region -----静态方法-----
        public HoldSumQueryConditionVO()
        {
        }
        #endregion -----静态方法-----

        #region -----公共字段-----
        private string commodityID = string.Empty;
        #endregion -----公共字段-----


        #region -----公共属性-----
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }
        #endregion -----公共属性-----
    }
}

/*
 * Condition object for commodity information queries that holds only a commodity ID.
 */
using System;

namespace SaleService.VO
{
    /// <summary>
    /// 品种信息的条件类
    /// </summary>
    public class CommodityInfoQueryConditionVO
    {
        /// <summary>
        /// 构造类。
        /// </summary>
        public CommodityInfoQueryConditionVO()
        { }

        /// <summary>
        /// Starts as String.Empty, so a new instance, like the one the SaleTrade form passes, sends
        /// an empty ID without any setter call.
        /// </summary>
        private String commodityID = String.Empty;
        /// <summary>
        /// 品种标识;可以为空;为空时返回所有品种信息,没有指定市场标识时也返回所有品种信息
        /// </summary>
        public String CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }
    }
}

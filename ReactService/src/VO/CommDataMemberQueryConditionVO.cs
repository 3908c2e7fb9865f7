/*
 * Query condition holding one commodity ID, which is null until set because its field has no
 * initializer.
 */
using System;

namespace ReactService.VO
{
    public class CommDataMemberQueryConditionVO
    {
        String COMMODITY_ID;

        public CommDataMemberQueryConditionVO()
        { }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }
    }
}

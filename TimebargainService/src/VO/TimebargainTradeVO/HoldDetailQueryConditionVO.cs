/*
 * Holds the single commodity code used as the filter of a hold-detail query.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon;

namespace TimebargainService.VO.TimebargainTradeVO
{
    ///<summary>
    ///持仓明细查询条件值对象，保存持仓明细查询条件数据。
    ///</summary>
    public class HoldDetailQueryConditionVO
    {

        ///<summary>
        ///商品代码。
        ///</summary>
        private string commodityID = string.Empty;       

        ///<summary>
        ///构造函数
        ///</summary>
        public HoldDetailQueryConditionVO()
        {
        }

        ///<summary>
        ///商品代码
        ///</summary>
        public string CommodityID
        {
            get
            {
                return this.commodityID;
            }
            // The setter stores the value as given, null included. The field starts as an empty
            // string rather than null.
            set
            {
                this.commodityID = value;
            }
        }
        
    }

}

/*
 * Carries the commodity code that DeliveryCommDataQueryService copies into a delivery market data
 * request.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainService.VO.TimebargainDeliveryVO
{
    ///<summary>
    ///交收行情查询条件，保存交收行情查询条件数据。
    ///</summary>
    public class DeliveryCommDataQueryConditionVO
    {
        ///<summary>
        ///商品代码。
        ///</summary>
        private string commodityID = string.Empty;


        ///<summary>
        ///构造函数
        ///</summary>
        public DeliveryCommDataQueryConditionVO()
        {
        }

        /// <summary>
        /// The value starts as an empty string, and the setter accepts any value, null included,
        /// with no check.
        /// </summary>
        public string CommodityID
        {
            get
            {
                return this.commodityID;
            }
            set
            {
                this.commodityID = value;
            }
        }
    }
}

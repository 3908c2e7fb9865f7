/*
 * Carries the order number of an order to be withdrawn.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace TimebargainService.VO.TimebargainTradeVO
{
    ///<summary>
    ///委托撤单请求条件，保存委托单撤单请求条件的数据。
    ///</summary>
    public class OrderWithDrawConditionVO
    {
        ///<summary>
        ///委托单号。
        ///</summary>
        private string ON;


        ///<summary>
        ///构造函数。
        ///</summary>
        public OrderWithDrawConditionVO()
        {
        }


        /// <summary>
        /// The field ON starts null and is stored and returned unchanged, with no check.
        /// </summary>
        public string OrderNo
        {
            get { return this.ON; }
            set { this.ON = value; }
        }
    }
}

/*
 * Label subclass that carries, besides its text, the address record it stands for.
 */
using System.Windows.Forms;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace UserInfoView
{
    /// <summary>
    /// 地址卡片：PickupSelectAddress 的地址列表里显示一条收货地址的标签
    /// </summary>
    public class UserAddressList : Label
    {
        private PersonalDeliveryAddressQueryResultlistCollectionVO editAddress;

        /// <summary>
        /// 卡片对应的收货地址
        /// </summary>
        public PersonalDeliveryAddressQueryResultlistCollectionVO EditAddress
        {
            // Plain get and set with no checks; the value is null until a caller assigns it.
            get { return editAddress; }
            set { editAddress = value; }
        }
    }
}

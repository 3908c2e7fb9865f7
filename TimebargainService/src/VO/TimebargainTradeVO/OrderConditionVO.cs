/*
 * Holds the inputs of a trade order in natively typed fields, unlike the delivery condition
 * objects, which keep numbers as text. Every property is a plain pass-through with no validation,
 * so the field defaults are what a caller gets for any value never assigned.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainService.VO.TimebargainTradeVO
{
    /// <summary>
    ///委托，保存委托条件数据。
    /// </summary>
    public class OrderConditionVO
    {
        ///<summary>
        ///买卖标志。
        ///</summary>
        private short buySell = 1;

        /// <summary>
        ///单据指令类型。
        /// </summary>
        private short orderTransfer = 1;
        /// <summary>
        ///转让方式。
        /// </summary>
        private short transferMode = 0;
        /// <summary>
        ///分批转让方式。
        /// </summary>
        private short timeTransferMode = 0;

        /// <summary>
        ///转让价格。
        /// </summary>
        private double transferPrice = 0;

        /// <summary>
        ///持仓单号。
        /// </summary>
        private string transferHoldNO = "0";
        /// <summary>
        ///商品代码。
        /// </summary>
        private string commodityID = string.Empty;

        /// <summary>
        ///委托价格。
        /// </summary>
        private double price = 0;

        /// <summary>
        ///委托数量。
        /// </summary>
        private long quantity = 0;

        /// <summary>
        ///单据委托类型。
        ///</summary>
        private short billOrderType = 0;

        //委托时限
        private string TI;

        /// <summary>
        ///构造函数
        /// </summary>
        public OrderConditionVO()
        {
        }

        ///<summary>
        ///买卖标志。
        ///</summary>
        public short BuySell
        {
            // buySell starts at 1 rather than 0, so an order built without setting BuySell carries
            // 1.
            get
            {
                return this.buySell;
            }
            set
            {
                this.buySell = value;
            }
        }

        /// <summary>
        ///单据指令类型。
        /// </summary>
        public short OrderTransfer
        {
            // orderTransfer also defaults to 1, while the two transfer modes below default to 0.
            get
            {
                return this.orderTransfer;
            }
            set
            {
                this.orderTransfer = value;
            }
        }

        /// <summary>
        ///转让方式。
        /// </summary>
        public short TransferMode
        {
            // transferMode and timeTransferMode both start at 0 and accept any short.
            get
            {
                return this.transferMode;
            }
            set
            {
                this.transferMode = value;
            }
        }
        /// <summary>
        ///商品代码。
        /// </summary>
        public string CommodityID
        {
            get
            {
                return commodityID;
            }
            set
            {
                this.commodityID = value;
            }
        }

        /// <summary>
        ///分批转让方式。
        /// </summary>
        public short TimeTransferMode
        {
            get
            {
                return this.timeTransferMode;
            }
            set
            {
                this.timeTransferMode = value;
            }
        }

        /// <summary>
        ///转让价格。
        /// </summary>
        public double TransferPrice
        {
            // Any double is accepted, zero and negative included, and the default is 0.
            get
            {
                return this.transferPrice;
            }
            set
            {
                this.transferPrice = value;
            }
        }

        /// <summary>
        ///持仓单号。
        /// </summary>
        public string TransferHoldNO
        {
            // The hold number is held as a string defaulting to "0" rather than empty, so an unset
            // value is still non-empty text.
            get
            {
                return this.transferHoldNO;
            }
            set
            {
                this.transferHoldNO = value;
            }
        }

        /// <summary>
        ///委托价格。
        /// </summary>
        public double Price
        {
            // Price and Quantity are unchecked; both start at 0 and keep whatever value is set.
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }

        /// <summary>
        ///委托数量。
        /// </summary>
        public long Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }

        /// <summary>
        ///单据委托类型。
        ///</summary>
        public short BillOrderType
        {
            // billOrderType defaults to 0 and is stored as given.
            get
            {
                return this.billOrderType;
            }
            set
            {
                this.billOrderType = value;
            }
        }

        //委托时限
        public string TimeConsuming
        {
            // TI has no initializer, so TimeConsuming returns null until set, unlike the other
            // fields, which all have defaults.
            get
            {
                return TI;
            }
            set
            {
                this.TI = value;
            }
        }
    }
}

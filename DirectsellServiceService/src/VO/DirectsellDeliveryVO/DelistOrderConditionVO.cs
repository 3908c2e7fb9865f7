/*
 * Holds the conditions for a delisting order: delist type, contract number, quantity and time
 * limit. All four are kept internally as strings, so the numeric ones are converted on each
 * access.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace DirectsellService.VO.DirectsellDeliveryVO
{
    /// <summary>
    ///摘牌委托，保存摘牌委托条件数据。
    /// </summary>
    public class DelistOrderConditionVO
    {
        /// <summary>
        ///摘牌类型(0=全部,1=指定摘牌)。
        ///</summary>
        private string DT;
        /// <summary>
        /// 订仓合同号。
        /// </summary>
        private string OND;
        /// <summary>
        ///摘牌数量。
        /// </summary>
        private string AQTY;
        //委托时限
        private string TI;


        /// <summary>
        /// 构造函数。
        /// </summary>
        public DelistOrderConditionVO()
        {
        }

        /// <summary>
        ///摘牌类型(0=全部,1=指定摘牌)。
        ///</summary>
        public short DelistType
        {
            get
            {
                // DT has no initializer, so this parses null until DelistType is set. After
                // setting 1, DT holds "1" and reads back as 1.
                return ConvertType.StrToShort(DT);
            }
            set
            {
                this.DT = value.ToString();
            }
        }

        /// <summary>
        ///订仓合同号。
        /// </summary>
        public string DidingNO
        {
            get
            {
                // OND is returned exactly as stored, including null when it was never set.
                return OND;
            }
            set
            {
                this.OND = value;
            }
        }

        /// <summary>
        ///摘牌数量。
        /// </summary>
        public long DidingQuantity
        {
            get
            {
                // Same string round trip as DelistType: setting 500 stores "500" in AQTY, and
                // reading parses it back to 500.
                return ConvertType.StrToLong(AQTY);
            }
            set
            {
                this.AQTY = value.ToString();
            }
        }

        /// <summary>
        ///委托时限。
        /// </summary>
        public string TimeConsuming
        {
            get
            {
                return TI;
            }
            set
            {
                // TI is stored unchanged; no format is checked here.
                this.TI = value;
            }
        }
    }
}

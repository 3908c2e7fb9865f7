/*
 * Holds the conditions of a spot delivery apply request. Every value is kept as a string in a
 * short-named field and exposed through typed properties.
 */
namespace ReactService.VO
{
    using UtilCommon;

    public class SpotDeliveryApplyConditionVO
    {
        /// <summary>
        /// Each numeric property stores value.ToString() and parses it back through ConvertType on
        /// every read, so what an unset numeric property returns depends on how ConvertType handles
        /// a null string.
        /// </summary>
        private string COI;
        private string BS;
        private string BIS;
        private string DQ;
        private string DP;
        private string MP;
        private string BI;

        public string CommodityID
        {
            get
            {
                return this.COI;
            }
            set
            {
                this.COI = value;
            }
        }

        public short BuySell
        {
            get
            {
                return ConvertType.StrToShort(this.BS);
            }
            set
            {
                this.BS = value.ToString();
            }
        }

        public string BillID
        {
            get
            {
                return this.BIS;
            }
            set
            {
                this.BIS = value;
            }
        }

        public long DelistQty
        {
            get
            {
                return ConvertType.StrToLong(this.DQ);
            }
            set
            {
                this.DQ = value.ToString();
            }
        }

        public double DelistPrice
        {
            get
            {
                return ConvertType.StrToDouble(this.DP);
            }
            set
            {
                this.DP = value.ToString();
            }
        }

        /// <summary>
        /// A decimal makes the round trip through its string form, so reading it back relies on
        /// ConvertType.StrToDecimal accepting the text that ToString produced.
        /// </summary>
        public decimal TraderDotff
        {
            get
            {
                return ConvertType.StrToDecimal(this.MP);
            }
            set
            {
                this.MP = value.ToString();
            }
        }

        public string DelistMember
        {
            get
            {
                return this.BI;
            }
            set
            {
                this.BI = value;
            }
        }
    }
}

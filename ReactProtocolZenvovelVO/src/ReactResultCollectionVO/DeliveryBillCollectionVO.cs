/*
 * Holds one delivery bill entry as two raw strings, parsing the id to long and the quantity to
 * double on each getter call; ToString writes both raw values as tagged text.
 */
#region
using System.Text;
using UtilCommon;
#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class DeliveryBillCollectionVO
    {
        private string BII;
        private string BQ;

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            // A null field concatenates as an empty string, so an unset id prints as
            // "<BII></BII>".
            stb.Append("<BII>" + BII + "</BII>");
            stb.Append("<BQ>" + BQ + "</BQ>");
            return stb.ToString();
        }

        /// <summary>
        /// 交收票编号
        /// </summary>
        public long BillID
        {
            get
            {
                return ConvertType.StrToLong(BII);
            }
        }

        /// <summary>
        /// 交收票量
        /// </summary>
        public double BillQty
        {
            get
            {
                return ConvertType.StrToDouble(BQ);
            }
        }
    }
}

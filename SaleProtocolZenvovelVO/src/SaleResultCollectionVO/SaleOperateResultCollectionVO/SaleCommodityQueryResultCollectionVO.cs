/*
 * One row of a commodity query result. Ten text fields hold the values as received, and the public
 * properties return them either as text or, for the price and quantities, as numbers converted on
 * each read. ToString writes the fields back out as tags.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// The properties are read-only; none of them has a setter.
    /// </summary>
    public class SaleCommodityQueryResultCollectionVO
    {
        /// <summary>
        /// 信托计划编号
        /// </summary>
        public string TrustPlanID { get { return TPI; } }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string CommodityID { get { return COI; } }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName { get { return CON; } }

        /// <summary>
        /// 发行价
        /// </summary>
        public double SalePrice { get { return ConvertType.StrToDouble(IP); } }

        /// <summary>
        /// 发行总量
        /// </summary>
        public long SaleQty { get { return ConvertType.StrToLong(IQ); } }

        /// <summary>
        /// 认购上限
        /// </summary>
        public long MaxPurchaseQty { get { return ConvertType.StrToLong(MAPQ); } }

        /// <summary>
        /// 认购下限
        /// </summary>
        public long MinPurchaseQty { get { return ConvertType.StrToLong(MIPQ); } }

        /// <summary>
        /// 认购变更量
        /// </summary>
        public long MinPurchaseChangeQty { get { return ConvertType.StrToLong(MIPCQ); } }

        /// <summary>
        /// 发行起始日期
        /// </summary>
        public string SaleStartDate { get { return ISD; } }

        /// <summary>
        /// 发行结束日期
        /// </summary>
        public string SaleEndDate { get { return IED; } }

        #region FIELD

        /// <summary>
        /// Each field starts empty, so the text properties never return null when nothing filled
        /// them.
        /// </summary>
        private string TPI = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        /// <summary>
        /// IP is turned into a double through ConvertType.StrToDouble, while the four quantity
        /// fields go through StrToLong.
        /// </summary>
        private string IP = string.Empty;
        private string IQ = string.Empty;
        private string MAPQ = string.Empty;
        private string MIPQ = string.Empty;
        private string MIPCQ = string.Empty;
        private string ISD = string.Empty;
        private string IED = string.Empty;

        #endregion

        #region METHOD

        /// <summary>
        /// Writes nine of the ten fields in declaration order and leaves out TPI.
        /// </summary>
        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("<COI>" + COI + "</COI>");
            Message.Append("<CON>" + CON + "</CON>");
            Message.Append("<IP>" + IP + "</IP>");
            Message.Append("<IQ>" + IQ + "</IQ>");
            Message.Append("<MAPQ>" + MAPQ + "</MAPQ>");
            Message.Append("<MIPQ>" + MIPQ + "</MIPQ>");
            // From here on, the tag names differ from the field names: MIPCQ is written as MQM,
            // ISD as SPU and IED as PRC.
            Message.Append("<MQM>" + MIPCQ + "</MQM>");
            Message.Append("<SPU>" + ISD + "</SPU>");
            Message.Append("<PRC>" + IED + "</PRC>");
            return Message.ToString();
        }

        #endregion
    }
}

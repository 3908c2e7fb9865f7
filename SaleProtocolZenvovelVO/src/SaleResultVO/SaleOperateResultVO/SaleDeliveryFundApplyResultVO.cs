/*
 * Extends the common result with four frozen-fee values kept as raw strings. Each is returned
 * unchanged by a get-only property, with no numeric parsing. ToString writes RETCODE and MESSAGE
 * first, then the four fee fields in FDF, FIF, FSF, FTF order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    public class SaleDeliveryFundApplyResultVO : ResultVO
    {
        #region FIELD

        /// <summary>
        /// All four fields start as String.Empty. Any fee not set therefore reads back as an empty
        /// string rather than null, and serializes as an empty element.
        /// </summary>
        private string FDF = string.Empty;
        private string FIF = string.Empty;
        private string FSF = string.Empty;
        private string FTF = string.Empty;

        #endregion

        /// <summary>
        /// 消息FrozenDeliveryFee
        /// </summary>
        public string FrozenDeliveryFee
        {
            get { return FDF; }
        }

        /// <summary>
        /// 消息FrozenInsuranceFee
        /// </summary>
        public string FrozenInsuranceFee
        {
            get { return FIF; }
        }

        /// <summary>
        /// 消息FrozenStorageFee
        /// </summary>
        public string FrozenStorageFee
        {
            get { return FSF; }
        }

        /// <summary>
        /// 消息FrozenTrusteeFee
        /// </summary>
        public string FrozenTrusteeFee
        {
            get { return FTF; }
        }

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Message.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            Message.Append("<FDF>" + FDF + "</FDF>");
            Message.Append("<FIF>" + FIF + "</FIF>");
            Message.Append("<FSF>" + FSF + "</FSF>");
            Message.Append("<FTF>" + FTF + "</FTF>");
            return Message.ToString();
        }
    }
}

/*
 * Adds a record total to the base result of the delivery-bill query; TotalCount parses the stored
 * text to long on every read, so "57" gives 57.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
    /// <summary>
    /// 交收仓单查询 结果VO
    /// </summary>
    public class DeliveryBillQueryResultVO : ResultVO
    {
        #region 属性
        private string TC = string.Empty;

        /// <summary>
        /// 记录总数
        /// </summary>
        public long TotalCount
        {
            get { return ConvertType.StrToLong(TC); }
        }
        #endregion 属性
    }
}

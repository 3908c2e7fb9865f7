/*
 * Receives the reply to the range-code application as a single result object with no row list;
 * GetSelectnumQueryResultVO adds nothing to ResultVO. The field starts as null, and
 * SetProtocolName uses the getselectnum_query name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 申请区间编码 应答VO
    /// </summary>
    public class GetSelectnumQueryResponsetVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.GetSelectnumQueryResultVO RESULT = null;

        /// <summary>
        /// 申请区间编码 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.GetSelectnumQueryResultVO Result
        {
            get { return RESULT; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.getselectnum_query.ToString();
        }
    }
}

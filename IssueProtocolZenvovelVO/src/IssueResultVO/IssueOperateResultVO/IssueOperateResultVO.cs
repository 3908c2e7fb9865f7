/*
 * Result objects for four operate-side replies, each derived from ResultVO and adding no fields of
 * their own. Each ToString writes the inherited RETCODE and MESSAGE values as <RETCODE> and
 * <MESSAGE> tag pairs, with no header line.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    #region   计划内转托管申请
    public class IssueTrustApplyResultVO : ResultVO
    {
        /// <summary>
        /// A null value inside the concatenation renders as empty tags.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strReturn.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return strReturn.ToString();
        }
    }
    #endregion

    #region  指定的交割订单的交易查询返回数据
    /// <summary>
    /// 指定的交割订单的交易查询返回数据
    /// </summary>
    public class IssueSpecassignTradeQueryResultVO : ResultVO
    {
        /// <summary>
        /// Same two-tag rendering as the trust-apply result.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strReturn.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return strReturn.ToString();
        }
    }
    #endregion

    #region  交割确认返回结果VO
    /// <summary>
    /// 交割确认返回结果VO
    /// </summary>
    public class IssueDeliverySureResultVO : ResultVO
    {
        /// <summary>
        /// Same two-tag rendering; nothing specific to delivery confirmation is added.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strReturn.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return strReturn.ToString();
        }
    }
    #endregion

    #region  自助交割订货查询返回VO
    /// <summary>
    /// 自助交割订货查询返回VO
    /// </summary>
    public class IssueDeliveryQueryResultVO : ResultVO
    {
        /// <summary>
        /// Same two-tag rendering again.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            strReturn.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return strReturn.ToString();
        }

    }
    #endregion
}

/*
 * Holds the reply to the transfer application, which carries only a common result and no record
 * list. ToString writes the protocol header and then either the result's own text or a null
 * marker.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    /// <summary>
    /// 过户单申报返回对象
    /// </summary>
    public class IssueTransferApplyResponseVO : ResponseVO
    {
        #region 私有成员变量------------------------------
        /// <summary>
        /// 公用返回数据包
        /// </summary>
        private IssueTransferApplyResultVO RESULT;
        #endregion

        /// <summary>
        /// 属性
        /// </summary>
        public IssueTransferApplyResultVO Result
        {
          // Returns the stored reference, not a copy.
          get { return RESULT; }
        }

        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // When RESULT is null, the literal "RESULT为null" is appended instead, so the dump
            // always has something after the header.
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            return sb.ToString();
        }

        protected override void SetProtocolName()
        {
            // Uses issue_transfer_apply for the header that ToString writes.
            protocolName = EProtocolName.issue_transfer_apply.ToString();
        }
    }
}

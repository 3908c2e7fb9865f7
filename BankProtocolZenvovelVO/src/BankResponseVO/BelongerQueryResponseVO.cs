/*
 * Carries the belonger-query reply: a result holding the return code and message, and a list
 * holder of belonger records. ToString prints a header line with the protocol name, then the
 * result text or a "RESULT为null" marker. It follows with a CRLF and one line per list entry, or a
 * separate marker when the list holder or its inner list is null.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BankProtocol.Zenvovel.VO.BankResultVO;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankRequestVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// 资金归属情况查询接口（响应）
    /// <remarks>
    /// 资金归属情况查询接口响应
    /// </remarks>
    /// </summary>
    public class BelongerQueryResponseVO : ResponseVO
    {
        private BelongerQueryResultVO RESULT;
        private BelongerQueryResultListVO RESULTLIST;

        /// <summary>
        /// 获取或设置资金归属情况查询接口执行结果
        /// <see cref="BelongerQueryResultVO"></see>
        /// </summary>
        public BelongerQueryResultVO Result
        {
            get { return RESULT; }
            // Result can be set from outside, while ResultList has only a getter and no code in
            // this class assigns RESULTLIST.
            set { RESULT = value; }
        }
        /// <summary>
        /// 获取资金归属信息结构列表
        /// <see cref="BelongerQueryResultListVO"></see>
        /// </summary>
        public BelongerQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.belonger_query.ToString();
        }
        public override string ToString()
        {
            StringBuilder xmlString = new StringBuilder();
            xmlString.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                xmlString.Append(RESULT.ToString());
            }
            else
            {
                // A marker is written instead of throwing, so ToString works on a response that
                // has not been filled.
                xmlString.Append("RESULT为null");
            }
            xmlString.Append("\r\n");
            if (RESULTLIST != null)
            {
                if (RESULTLIST.BelongerManInfoList != null)
                {
                    // Each entry is followed by CRLF, so two entries give two lines. An empty list
                    // adds nothing after the line break that follows the result.
                    for (int i = 0; i < RESULTLIST.BelongerManInfoList.Count; i++)
                    {
                        xmlString.Append(RESULTLIST.BelongerManInfoList[i].ToString()+"\r\n");
                    }
                }
                else
                {
                    // The null markers carry no trailing CRLF, unlike list entries.
                    xmlString.Append("RESULTLIST.BelongerManInfoList为null");
                }
            }
            else
            {
                xmlString.Append("RESULTLIST为null");
            }
            return xmlString.ToString();
        }
    }
}

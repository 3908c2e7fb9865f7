/*
 * Holds the reply to the query for deposit and withdrawal records of unbound accounts. It pairs
 * one result object with a list object, both read-only, and ToString writes a banner, the result
 * text, then each record on its own line. Each null level is written as a marker instead of being
 * dereferenced.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using BankProtocol.Zenvovel.VO.BankResultVO;
using BankProtocol.Zenvovel.VO.BankResultListVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// 解绑账号查询出入金信息接口响应VO
    /// </summary>
    public class DeleteregestBankflowQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 返回的业务结果
        /// </summary>
        private DeleteregestBankflowQueryResultVO RESULT;

        /// <summary>
        /// 返回的业务结果列表
        /// </summary>
        private DeleteregestBankflowQueryResultListVO RESULTLIST;

        /// <summary>
        /// 返回的业务结果
        /// </summary>
        public DeleteregestBankflowQueryResultVO Result
        {
            get
            {
                return RESULT;
            }
        }

        /// <summary>
        /// 返回的业务结果
        /// </summary>
        public DeleteregestBankflowQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

        protected override void SetProtocolName()
        {
            // ToString uses this name in its banner.
            protocolName = EProtocolName.deleteregest_bankflow_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            // Separates the result part from the list part, whether or not RESULT was null.
            sb.Append("\r\n");
            if (RESULTLIST != null)
            {
                // Checks the list object and then its inner list separately, so each missing level
                // writes its own marker.
                if (RESULTLIST.DeleteregestBankRecordInfoList != null)
                {
                    // Each record is followed by \r\n; an empty list writes nothing after the
                    // separator line.
                    for (int i = 0; i < RESULTLIST.DeleteregestBankRecordInfoList.Count; i++)
                    {
                        sb.Append(RESULTLIST.DeleteregestBankRecordInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    sb.Append("RESULTLIST.DeleteregestBankRecordInfoList为null");
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }
            return sb.ToString();
        }
    }
}

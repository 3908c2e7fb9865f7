/*
 * Holds the reply to the withdrawable-orders query as a summary RESULT plus a RESULTLIST whose
 * ResultCollection carries one result per entry, both read-only. ToString joins them into one text
 * block under protocolName.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>可撤单查询Response</para>
    /// </summary>
    public class SalePurchaseorderQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SalePurchaseorderQueryResponseVO() { }

        /// <summary>
        /// <para><可撤单查询信息Result层></para>
        /// </summary>
        private SalePurchaseorderQueryResultVO RESULT;

        /// <summary>
        /// <para><可撤单查询信息ResultList层></para>
        /// </summary>
        private SalePurchaseorderQueryResultListVO RESULTLIST;

        /// <summary>
        /// <para><可撤单查询信息Result层></para>
        /// </summary>
        public SalePurchaseorderQueryResultVO Result
        {
            // Nothing in this class assigns RESULT, so a new instance returns null here.
            get { return RESULT; }
        }

        /// <summary>
        /// <para><可撤单查询信息ResultList层></para>
        /// </summary>
        public SalePurchaseorderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// RESULT's text, or its null marker, comes first; list entries are then appended in index
        /// order with no separator, so four entries add four texts back to back.
        /// </summary>
        public override string ToString()
        {
            StringBuilder info = new StringBuilder();
            info.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                info.Append(RESULT.ToString());
            }
            else
            {
                info.Append("RESULT为null");
            }

            if (RESULTLIST != null)
            {
                // When RESULTLIST is present but its collection is null, nothing is appended for
                // the list, and no marker appears.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        info.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                info.Append("RESULTLIST为null");
            }
            return info.ToString();
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes "trust_purchaseorder_query".
            protocolName = EProtocolName.trust_purchaseorder_query.ToString();
        }
    }
}

/*
 * Holds the reply to the delivery query as a summary RESULT plus a RESULTLIST whose
 * ResultCollection holds one result per entry, both exposed read-only. ToString joins them into
 * one text block under protocolName.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>提货查询Response</para>
    /// </summary>
    public class SaleDeliveryQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleDeliveryQueryResponseVO() { }

        /// <summary>
        /// <para><提货查询信息Result层></para>
        /// </summary>
        private SaleDeliveryQueryResultVO RESULT;

        /// <summary>
        /// <para><提货查询信息ResultList层></para>
        /// </summary>
        private SaleDeliveryQueryResultListVO RESULTLIST;

                
        /// <summary>
        /// <para><提货查询信息Result层></para>
        /// </summary>
        public SaleDeliveryQueryResultVO Result
        {
            // Nothing in this class assigns RESULT, so on a new instance this returns null.
            get { return RESULT; }
        }

        /// <summary>
        /// <para><提货查询信息ResultList层></para>
        /// </summary>
        public SaleDeliveryQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// RESULT's text, or its null marker, comes first; list entries follow in index order with
        /// nothing between them, so two entries appear as two texts back to back.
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
                // If RESULTLIST is present but its collection is null, nothing is appended for the
                // list and no marker is printed.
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
            // protocolName becomes "issue_delivery_query".
            protocolName = EProtocolName.issue_delivery_query.ToString();
        }
    }
}

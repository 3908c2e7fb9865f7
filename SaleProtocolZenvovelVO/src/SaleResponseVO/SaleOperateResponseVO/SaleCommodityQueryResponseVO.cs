/*
 * Holds the reply to the commodity status query as a summary RESULT plus a RESULTLIST of per-entry
 * results, both exposed only through getters. ToString joins them into one text block headed by
 * protocolName.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>商品状况查询Response</para>
    /// </summary>
    public class SaleCommodityQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleCommodityQueryResponseVO() { }

        /// <summary>
        /// <para><商品状况查询信息Result层></para>
        /// </summary>
        private SaleCommodityQueryResultVO RESULT;

        /// <summary>
        /// <para><商品状况查询信息ResultList层></para>
        /// </summary>
        private SaleCommodityQueryResultListVO RESULTLIST;

        /// <summary>
        /// <para><商品状况查询信息Result层></para>
        /// </summary>
        public SaleCommodityQueryResultVO Result
        {
            // Nothing in this class assigns RESULT, so a new instance returns null here.
            get { return RESULT; }
        }

        /// <summary>
        /// <para><商品状况查询信息ResultList层></para>
        /// </summary>
        public SaleCommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// RESULT's text, or the marker "RESULT为null", comes first; each entry of ResultCollection
        /// is then appended in index order with no separator between entries.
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
                // When RESULTLIST exists but its collection is null, this branch is skipped and
                // nothing is appended, so no marker appears.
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
            // protocolName takes the enum member's name, "trust_commodity_query".
            protocolName = EProtocolName.trust_commodity_query.ToString();
        }
    }
}

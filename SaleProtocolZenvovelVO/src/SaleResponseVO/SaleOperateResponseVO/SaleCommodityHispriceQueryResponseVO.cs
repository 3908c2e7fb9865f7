/*
 * Holds the reply to the commodity history price query: one summary RESULT plus a RESULTLIST whose
 * ResultCollection carries one result object per entry, both read-only. ToString flattens them
 * into a single text block under a protocolName header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// <para>商品历史价格查询Response</para>
    /// </summary>
    public class SaleCommodityHispriceQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// <para>构造函数</para>
        /// </summary>
        public SaleCommodityHispriceQueryResponseVO() { }

        /// <summary>
        /// <para><商品历史价格查询信息Result层></para>
        /// </summary>
        private SaleCommodityHispriceQueryResultVO RESULT;

        /// <summary>
        /// <para><商品历史价格查询信息ResultList层></para>
        /// </summary>
        private SaleCommodityHispriceQueryResultListVO RESULTLIST;

        /// <summary>
        /// <para><商品历史价格查询信息Result层></para>
        /// </summary>
        public SaleCommodityHispriceQueryResultVO Result
        {
            get
            {
                // Nothing in this class assigns RESULT, so on a new instance this returns null.
                return RESULT;
            }
        }

        /// <summary>
        /// <para><商品历史价格查询信息ResultList层></para>
        /// </summary>
        public SaleCommodityHispriceQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

        /// <summary>
        /// Appends RESULT's own text, or the literal marker when it is null; list entries then
        /// follow in index order with no separator, so three entries add three texts back to back.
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
                // A RESULTLIST that exists but has a null ResultCollection adds nothing, not even
                // the null marker.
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
            // protocolName becomes "commodity_hisprice_query", the name the header prints.
            protocolName = EProtocolName.commodity_hisprice_query.ToString();
        }

    }
}

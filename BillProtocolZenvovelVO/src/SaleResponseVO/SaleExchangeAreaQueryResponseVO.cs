/*
 * Reply to a trade-area query. It exposes a result object and a wrapper of
 * SaleExchangeAreaQueryResultCollectionVO rows, both read-only, and names itself
 * issue_exchange_area_query to match the request. ToString writes a framed header, the result's
 * text or a placeholder, then each row's text in order, so the whole reply comes out as one
 * string.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace  BillProtocol.Zenvovel.VO.SaleResponseVO
{
    /// <summary>
    /// 商品货款交易专区查询 应答VO
    /// </summary>
    public class SaleExchangeAreaQueryResponseVO : ResponseVO
    {
        #region 属性
        #region 应答VO
        /// <summary>
        /// Both fields start as null. The getters return them unchanged, so a reply that was never
        /// filled shows null to readers.
        /// </summary>
        private Zenvovel.VO.SaleResultVO.SaleExchangeAreaQueryResultVO RESULT = null;
        private Zenvovel.VO.SaleResultListVO.SaleExchangeAreaQueryResultListVO RESULTLIST = null;

        /// <summary>
        ///商品货款交易专区查询 结果VO
        /// </summary>
        public Zenvovel.VO.SaleResultVO.SaleExchangeAreaQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        ///商品货款交易专区查询 结果VO集
        /// </summary>
        public Zenvovel.VO.SaleResultListVO.SaleExchangeAreaQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }
        #endregion 应答VO
        #endregion 属性

        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();
            strRev.Append("##########" + protocolName + "##########\r\n");
            // A missing RESULT is shown by the placeholder RESULT为null, so its absence stays
            // visible in the text.
            if (RESULT != null)
            {
                strRev.Append(RESULT.ToString());
            }
            else
            {
                strRev.Append("RESULT为null");
            }
            // Cases: a null wrapper prints RESULTLIST为null; a non-null wrapper with a null or
            // empty collection prints nothing. Otherwise each row's ToString is appended in index
            // order with no separator, e.g. two area rows give <AN>a</AN><AN>b</AN>.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        strRev.Append(RESULTLIST.ResultCollection[i].ToString());
                    }                    
                }
            }
            else
            {
                strRev.Append("RESULTLIST为null");
            }

            return strRev.ToString();
        }

        /// <summary>    
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_exchange_area_query.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

/*
 * Reply to a presale query. It exposes a single result object and a list wrapper of
 * PresaleCollectionVO rows, both read-only, and names itself presale_query. ToString writes a
 * framed header, then the result's own text or a placeholder, then each row's text in list order,
 * so one call yields the whole reply as one string.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace  BillProtocol.Zenvovel.VO.SaleResponseVO
{
    /// <summary>
    /// 预售申请查询 应答VO
    /// </summary>
    public class PresaleQueryResponseVO : ResponseVO
    {
        #region 属性
        #region 应答VO
        /// <summary>
        /// Both fields start as null and are only read here. The getters return them unchanged.
        /// </summary>
        private Zenvovel.VO.SaleResultVO.PresaleQueryResultVO RESULT = null;
        private Zenvovel.VO.SaleResultListVO.PresaleQueryResultListVO RESULTLIST = null;

        /// <summary>
        ///预售申请查询 结果VO
        /// </summary>
        public Zenvovel.VO.SaleResultVO.PresaleQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        ///预售申请查询 结果VO集
        /// </summary>
        public Zenvovel.VO.SaleResultListVO.PresaleQueryResultListVO ResultList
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
            // A null RESULT is written as the placeholder text RESULT为null instead of being
            // skipped.
            if (RESULT != null)
            {
                strRev.Append(RESULT.ToString());
            }
            else
            {
                strRev.Append("RESULT为null");
            }
            // There are three list cases. A null wrapper prints RESULTLIST为null. A wrapper holding
            // a null collection prints nothing. Otherwise every row is appended with no separator,
            // so two rows give row 0's text directly followed by row 1's.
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
            protocolName = EProtocolName.presale_query.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}

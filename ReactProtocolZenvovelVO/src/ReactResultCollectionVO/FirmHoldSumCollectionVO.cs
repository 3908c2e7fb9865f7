/*
 * Summarises one member's holdings for a single commodity. The commodity code stays a string, the
 * maximum holding and the three net positions parse to long, and the three floating profit and
 * loss figures parse to double. Parsing happens on every getter call, not once. ToString writes
 * all eight raw fields in declaration order as tagged text.
 */
#region

using System;
using System.Text;
using UtilCommon;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// 会员各商品持仓汇总
    /// </summary>
    public class FirmHoldSumCollectionVO
    {
        private string COI;//商品代码
        private string MH;//最大持仓量
        /// <summary>
        /// The member, customer and hedge net positions are stored separately, and the class
        /// computes no total or difference from them.
        /// </summary>
        private string MJTC;//会员净头寸
        private string CJTC;//客户净头寸
        private string DJTC;//对冲净头寸
        /// <summary>
        /// Likewise, HoldingNetFloating is read from its own field rather than summed from the
        /// customer and hedge floating values.
        /// </summary>
        private string HNF;//持仓净浮动盈亏
        private string CTF;//客户交易浮动盈亏
        private string DCF;//对冲浮动盈亏

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            // For example, COI "A1" with MH unset yields "<COI>A1</COI><MH></MH>…", because null
            // concatenates as empty.
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<MH>" + MH + "</MH>");
            stb.Append("<MJTC>" + MJTC + "</MJTC>");
            stb.Append("<CJTC>" + CJTC + "</CJTC>");
            stb.Append("<DJTC>" + DJTC + "</DJTC>");
            stb.Append("<HNF>" + HNF + "</HNF>");
            stb.Append("<CTF>" + CTF + "</CTF>");
            stb.Append("<DCF>" + DCF + "</DCF>");
            return stb.ToString();
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 最大持仓量
        /// </summary>
        public long MaxHolding
        {
            get { return ConvertType.StrToLong(MH); }
        }

        /// <summary>
        /// 会员净头寸
        /// </summary>
        public long MemberJingTouCun
        {
            get { return ConvertType.StrToLong(MJTC); }
        }

        /// <summary>
        /// 客户净头寸
        /// </summary>
        public long CustomerJingTouCun
        {
            get { return ConvertType.StrToLong(CJTC); }
        }

        /// <summary>
        /// 对冲净头寸
        /// </summary>
        public long DuiChongJingTouCun
        {
            get { return ConvertType.StrToLong(DJTC); }
        }

        /// <summary>
        /// 持仓净浮动盈亏
        /// </summary>
        public double HoldingNetFloating
        {
            get { return ConvertType.StrToDouble(HNF); }
        }

        /// <summary>
        /// 客户交易浮动盈亏
        /// </summary>
        public double CustomerTradeFloating
        {
            get { return ConvertType.StrToDouble(CTF); }
        }

        /// <summary>
        /// 对冲浮动盈亏
        /// </summary>
        public double DuiChongFloating
        {
            get { return ConvertType.StrToDouble(DCF); }
        }
    }
}

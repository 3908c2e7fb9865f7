#region
using System.Text;
using UtilCommon;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteResultCollectionVO
{
    /**
	 * COI:	Comm odityI D
	  BUA:	BuyAvgPri ce
	  BUQ:	BuyQti ty
	  SEA:	Sel lAve ragePri ce
	  SEQ:	Se llQti ty
	  F:	Fl oatingPL

	 */
    public class CustomerOrderCollectionVO
    {
        /// <summary>
        /// All fields keep the received text. Nothing in this class assigns them, and each getter
        /// parses again on every read.
        /// </summary>
        private string COI; //COI:	Comm odityI D
        private string BUA; //BUA:	BuyAvgPri ce
        private string BUF; //BuyFlo, atingPL
        private string BUQ; //BUQ:	BuyQti ty
        private string BUH; //BUH:	BuyHo ldAmo unt
        private string SEA; //SEA:	Sel lAve ragePri ce
        private string SEF; //SellFlo, atingPL
        private string SEQ; //SEQ:	Se llQti ty
        private string SEH; //SEH:	SellH oldAmo unt
        private string JTC; //AccOf fe r	Num 
        private string F;   //F:	Fl oatingPL

        /// <summary>
        /// Tags match the field names in declaration order and run together on one line with no
        /// separators.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<BUA>" + BUA + "</BUA>");
            stb.Append("<BUF>" + BUF + "</BUF>");
            stb.Append("<BUQ>" + BUQ + "</BUQ>");
            stb.Append("<BUH>" + BUH + "</BUH>");
            stb.Append("<SEA>" + SEA + "</SEA>");
            stb.Append("<SEF>" + SEF + "</SEF>");
            stb.Append("<SEQ>" + SEQ + "</SEQ>");
            stb.Append("<SEH>" + SEH + "</SEH>");
            stb.Append("<JTC>" + JTC + "</JTC>");
            stb.Append("<F>" + F + "</F>");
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
        /// 多头持仓均价
        /// </summary>
        public double BuyAvgPricepHoldPrice
        {
            // Prices, amounts and profit or loss parse as double; the two quantities and JTC parse
            // as long.
            get { return ConvertType.StrToDouble(BUA); }
        }

        /// <summary>
        /// 多头持仓总额
        /// </summary>
        public double BuyHoldAmount
        {
            get { return ConvertType.StrToDouble(BUH); }
        }

        /// <summary>
        /// 多头持仓量
        /// </summary>
        public long BuyQuantity
        {
            get { return ConvertType.StrToLong(BUQ); }
        }

        /// <summary>
        /// 多头浮动盈亏
        /// </summary>
        public double BuyProfitLoss
        {
            get { return ConvertType.StrToDouble(BUF); }
        }

        /// <summary>
        /// 空头持仓均价
        /// </summary>
        public double SellAverageHoldPrice
        {
            get { return ConvertType.StrToDouble(SEA); }
        }

        /// <summary>
        /// 空头持仓总额
        /// </summary>
        public double SellHolDAmount
        {
            get { return ConvertType.StrToDouble(SEH); }
        }

        /// <summary>
        /// 空头持仓量
        /// </summary>
        public long SellQuantity
        {
            get { return ConvertType.StrToLong(SEQ); }
        }

        /// <summary>
        /// 空头浮动盈亏
        /// </summary>
        public double SellProfitLoss
        {
            get { return ConvertType.StrToDouble(SEF); }
        }

        /// <summary>
        /// 认购存积量
        /// </summary>
        public long JingTouCun
        {
            get { return ConvertType.StrToLong(JTC); }
        }

        /// <summary>
        /// 总浮动盈亏
        /// </summary>
        public double ProfitLoss
        {
            // F is a field of its own; this getter does not add BUF and SEF together.
            get { return ConvertType.StrToDouble(F); }
        }
    }
}

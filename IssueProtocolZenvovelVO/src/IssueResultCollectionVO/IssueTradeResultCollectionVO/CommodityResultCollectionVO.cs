using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    /// <summary>
    /// 商品信息集合
    /// </summary>
    public class CommodityResultCollectionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        private String COI = string.Empty;
        /// <summary>
        /// 商品名称
        /// </summary>
        private String CON = string.Empty;
        /// <summary>
        /// 最后交易日
        /// </summary>
        private String LTD = string.Empty;
        /// <summary>
        /// 商品状态
        /// </summary>
        private String CS = string.Empty;
        /// <summary>
        /// 交易单位
        /// </summary>
        private String CTS = string.Empty;
        /// <summary>
        /// 最小变动价位
        /// </summary>
        private String MPM = string.Empty;
        /// <summary>
        /// 最小变动量
        /// </summary>
        private String MQM = string.Empty;
        /// <summary>
        /// 涨幅上限
        /// </summary>
        private String SPU = string.Empty;
        /// <summary>
        /// 跌幅下限
        /// </summary>
        private String SPD = string.Empty;
        /// <summary>
        /// 前结算价
        /// </summary>
        private String PRC = string.Empty;
        /// <summary>
        /// 单边最大持仓量
        /// </summary>
        private String OMOQ = string.Empty;
        /// <summary>
        /// 更新日期
        /// </summary>
        private String UT = string.Empty;
        /// <summary>
        /// 折算数量
        /// </summary>
        private String CQ = string.Empty;
        /// <summary>
        /// 是否标记
        /// </summary>
        private String IL = string.Empty;

        /// <summary>
        /// 商品代码
        /// </summary>
        public String CommodityID
        {
            // Fields default to empty strings, so string properties never return null unless the
            // wire data sets them to null.
            get { return COI; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public String CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 最后交易日
        /// </summary>
        public String LastTradeDay
        {
            get { return LTD; }
        }
        /// <summary>
        /// 商品状态
        /// </summary>
        public Int16 CommodityStatus
        {
            // The status is converted from text on every read; what empty text yields is decided
            // by ConvertType.StrToShort.
            get { return UtilCommon.ConvertType.StrToShort(CS); }
        }
        /// <summary>
        /// 交易单位
        /// </summary>
        public String TradeUnit
        {
            get { return CTS; }
        }
        /// <summary>
        /// 最小变动价位
        /// </summary>
        public Double MinPriceMove
        {
            // Prices and limits are parsed as Double, so decimal prices can pick up binary
            // rounding, for example 0.1 is stored as an approximation.
            get { return UtilCommon.ConvertType.StrToDouble(MPM); }
        }
        /// <summary>
        /// 最小变动量
        /// </summary>
        public long MinQuantityMove
        {
            get { return UtilCommon.ConvertType.StrToLong(MQM); }
        }
        /// <summary>
        /// 涨幅上限
        /// </summary>
        public Double SpreadUpLmt
        {
            get { return UtilCommon.ConvertType.StrToDouble(SPU); }
        }
        /// <summary>
        /// 跌幅下限
        /// </summary>
        public Double SpreadDownLmt
        {
            get { return UtilCommon.ConvertType.StrToDouble(SPD); }
        }
        /// <summary>
        /// 前结算价
        /// </summary>
        public Double PreClear
        {
            get { return UtilCommon.ConvertType.StrToDouble(PRC); }
        }
        /// <summary>
        /// 单边最大持仓量
        /// </summary>
        public long OneMaxHoldQty
        {
            get { return UtilCommon.ConvertType.StrToLong(OMOQ); }
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        public String UpdateTime
        {
            get { return UT; }
        }

        /// <summary>
        /// 折算数量
        /// </summary>
        public long ConversionQty
        {
            get { return UtilCommon.ConvertType.StrToLong(CQ); }
            // The setter stores the number back as text, so setting it to 5 makes CQ "5" and the
            // log shows <CQ>5</CQ>.
            set { CQ = value.ToString(); }
        }

        /// <summary>
        /// 是否标记(0 不是 1 是)
        /// </summary>
        public Int16 IsLabelled
        {
            // Per the summary, 0 means not labelled and 1 means labelled; the setter writes the
            // value back as text into IL.
            get { return UtilCommon.ConvertType.StrToShort(IL); }
            set { IL = value.ToString(); }
        }
        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<I>" + COI + "</I>");
            sb.Append("<SYI>" + CON + "</SYI>");
            sb.Append("<LTD>" + LTD + "</LTD>");
            sb.Append("<CS>" + CS + "</CS>");
            sb.Append("<CTS>" + CTS + "</CTS>");
            sb.Append("<MPM>" + MPM + "</MPM>");
            sb.Append("<MQM>" + MQM + "</MQM>");
            sb.Append("<SPU>" + SPU + "</SPU>");
            sb.Append("<SPD>" + SPD + "</SPD>");
            sb.Append("<PRC>" + PRC + "</PRC>");
            sb.Append("<OMOQ>" + OMOQ + "</OMOQ>");
            // UT is logged as received, without any date formatting.
            sb.Append("<UT>" + UT + "</UT>");
            sb.Append("<CQ>" + CQ + "</CQ>");
            sb.Append("<IL>" + IL + "</IL>");
            return sb.ToString();
        }
    }
}

/*
 * Holds one resale-application record as raw text and exposes it through read-only properties.
 * IDs, quantity and status are parsed to numbers through ConvertType, fees are parsed to doubles,
 * and the points, note and time fields stay as text. ToString writes the fourteen raw fields as
 * tags in declaration order. HoldtoScoreQueryResultListVO keeps these records, and
 * HoldtoScoreQueryResponseVO prints them.
 */
using System.Text;
using UtilCommon;

/// <summary>
/// 名称：HoldtoScoreQueryResultCollectionVO
/// 功能：转卖申请集合回执VO 
/// 创建日期：2011-2-23
/// </summary>
namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 查询转卖申请集合回执VO
    /// </summary>
    public class HoldtoScoreQueryResultCollectionVO
    {
        /// <summary>
        /// Each field is the raw text of its same-named tag and starts as string.Empty, so an unset
        /// record prints fourteen empty tags.
        /// </summary>
        private string APD = string.Empty;
        private string HN = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string CS = string.Empty;
        private string AS = string.Empty;
        private string ST = string.Empty;
        private string HQ = string.Empty;
        private string FSF = string.Empty;
        private string FIF = string.Empty;
        private string FTF = string.Empty;
        private string NT = string.Empty;
        private string APT = string.Empty;
        private string AUT = string.Empty;
        /// <summary>
        /// 申请编号
        /// </summary>
        public long ApplyID
        {
            // The application number and position number are both parsed with StrToLong on each
            // read.
            get {return ConvertType.StrToLong(APD);}
        }
        /// <summary>
        /// 持仓号
        /// </summary>
        public long HoldNo
        {
            get { return ConvertType.StrToLong(HN); }
        }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }
        /// <summary>
        /// 申请转卖积分
        /// </summary>
        public string ConsultPoints
        {
            // Both point values are returned as unconverted strings, unlike the fees, so any
            // numeric handling is left to the caller.
            get { return CS; }
        }
        /// <summary>
        /// 成交转卖积分
        /// </summary>
        public string ActualPoints
        {
            get { return AS; }
        }
        /// <summary>
        /// 状态(0：已申请(审核中)，1：已审核(同意 )， 2：已审核(不同意 ，3：已撤销，4：已失效)
        /// </summary>
        public int Status
        {
            // The status text is converted to an int. The meaning of each value is listed in the
            // summary above.
            get {return ConvertType.StrToInt(ST);}
        }
        /// <summary>
        /// 需转卖的持仓数量
        /// </summary>
        public long HoldQty
        {
            // The quantity is parsed as a long, which holds whole numbers only.
            get { return ConvertType.StrToLong(HQ); }
        }
        /// <summary>
        /// 手续费
        /// </summary>
        public double FStorageFee
        {
            // All three fee properties parse their text with StrToDouble on each read, so each
            // value carries binary floating-point rounding.
            get { return ConvertType.StrToDouble(FSF); }
        }
        /// <summary>
        /// 保险费
        /// </summary>
        public double FInsuranceFee
        {
            get { return ConvertType.StrToDouble(FIF); }
        }
        /// <summary>
        /// 保管费
        /// </summary>
        public double FTrusteeshipFee
        {
            get { return ConvertType.StrToDouble(FTF); }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string NoTe
        {
            // The note and both time values are returned exactly as received, and the times are
            // never parsed as dates.
            get {return NT;}
        }
        /// <summary>
        /// 申请时间
        /// </summary>
        public string ApplyTime
        {
            get {return APT;}
        }
        /// <summary>
        /// 审核时间
        /// </summary>
        public string AuditTime
        {
            get {return AUT;}
        }        

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2011-2-23
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The raw strings are written in declaration order from APD to AUT. With APD "3" and
            // every other field empty, the output begins <APD>3</APD><HN></HN>.
            StringBuilder Data = new StringBuilder();
            Data.Append("<APD>" + APD + "</APD>");
            Data.Append("<HN>" + HN + "</HN>");
            Data.Append("<COI>" + COI + "</COI>");
            Data.Append("<CON>" + CON + "</CON>");
            Data.Append("<CS>" + CS + "</CS>");
            Data.Append("<AS>" + AS + "</AS>");
            Data.Append("<ST>" + ST + "</ST>");
            Data.Append("<HQ>" + HQ + "</HQ>");
            Data.Append("<FSF>" + FSF + "</FSF>");
            Data.Append("<FIF>" + FIF + "</FIF>");
            Data.Append("<FTF>" + FTF + "</FTF>");
            Data.Append("<NT>" + NT + "</NT>");
            Data.Append("<APT>" + APT + "</APT>");
            Data.Append("<AUT>" + AUT + "</AUT>");
            return Data.ToString();
        }

    }
}

/*
 * Row objects for operate-side query results. Each keeps every value as raw text under a short
 * element-named field and exposes typed read-only properties that parse on every read through
 * UtilCommon.ConvertType. ToString writes the raw text back out as tag pairs, so the stored text
 * is shown even where a property parses it. Apart from WarehouseName, no member here writes the
 * fields, so a new instance holds empty strings throughout.
 */
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    #region  查询询价信息结果集VO
    /// <summary>
    /// 查询询价信息结果集VO
    /// </summary>
    public class ReissueApplyQueryResultCollectionVO
    {
        //询价编号
        private string AI = string.Empty;
        //计划编号
        private string IPI = string.Empty;
        //商品代码
        private string COI = string.Empty;
        //商品名称
        private string CN = string.Empty;
        //开始日期
        private string SD = string.Empty;
        //结束日期
        private string ED = string.Empty;
        //状态
        private string STA = string.Empty;
        //买方出价
        private string AP = string.Empty;
        //买方申请数量
        private string AQ = string.Empty;
        //申请时间
        private string AT = string.Empty;
        //询价货款
        private string FPM = string.Empty;
        //冻结后续交割手续费
        private string FF = string.Empty;
        //撤销时间
        private string WT = string.Empty;

        /// <summary>
        /// Parses AI on each access; nothing is cached, so repeated reads repeat the conversion.
        /// </summary>
        public long PurchaseID
        {
            get { return ConvertType.StrToLong(AI); }
        }

        public long IssuePlanID
        {
            get { return ConvertType.StrToLong(IPI); }
        }

        public string CommodityID
        {
            get { return COI; }
        }

        public string CommodityName
        {
            get { return CN; }
        }

        public string StartDate
        {
            get { return SD; }
        }

        public string EndDate
        {
            get { return ED; }
        }

        /// <summary>
        /// STA is parsed into a short on each read.
        /// </summary>
        public short Status
        {
            get { return ConvertType.StrToShort(STA); }
        }

        public double ApplyPrice
        {
            get { return ConvertType.StrToDouble(AP); }
        }

        public long ApplyQty
        {
            get { return ConvertType.StrToLong(AQ); }
        }

        public string ApplyTime
        {
            get { return AT; }
        }

        /// <summary>
        /// FPM backs FrozenReIssuePayment and FF backs FrozenReIssueFee, both parsed as double.
        /// </summary>
        public double FrozenReIssuePayment
        {
            get { return ConvertType.StrToDouble(FPM); }
        }

        public double FrozenReIssueFee
        {
            get { return ConvertType.StrToDouble(FF); }
        }

        public string WithdrawTime
        {
            get { return WT; }
        }
        /// <summary>
        /// Tag order differs from declaration: COI and CN come first, then AI and IPI, and AQ
        /// precedes AP.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<CN>" + CN + "</CN>");
            strReturn.Append("<AI>" + AI + "</AI>");
            strReturn.Append("<IPI>" + IPI + "</IPI>");
            strReturn.Append("<SD>" + SD + "</SD>");
            strReturn.Append("<ED>" + ED + "</ED>");
            strReturn.Append("<STA>" + STA + "</STA>");
            strReturn.Append("<AQ>" + AQ + "</AQ>");
            strReturn.Append("<AP>" + AP + "</AP>");
            strReturn.Append("<AT>" + AT + "</AT>");
            strReturn.Append("<FPM>" + FPM + "</FPM>");
            strReturn.Append("<FF>" + FF + "</FF>");
            strReturn.Append("<WT>" + WT + "</WT>");
            return strReturn.ToString();
        }
    }
    #endregion

    #region  查询仓库信息
    public class IssueWarehouseQueryResultCollectionVO
    {
        //商品代码
        private string COI = string.Empty;
        //仓库代码
        private string WHI = string.Empty;
        //仓库名称
        private string WHN = string.Empty;
        //商品数量
        private string Q = string.Empty;

        public string CommodityID
        {
            get { return COI; }
        }

        public string WarehouseID
        {
            get { return WHI; }
        }

        /// <summary>
        /// The only settable property among these rows; assigning it changes what ToString emits in
        /// &lt;WHN&gt;.
        /// </summary>
        public string WarehouseName
        {
            get { return WHN; }
            set { WHN = value; }
        }

        /// <summary>
        /// Q is parsed into a long on each read.
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(Q); }
        }
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<WHI>" + WHI + "</WHI>");
            strReturn.Append("<WHN>" + WHN + "</WHN>");
            strReturn.Append("<Q>" + Q + "</Q>");
            return strReturn.ToString();
        }
    }
    #endregion

    #region 查询计划信息
    /// <summary>
    /// 查询计划信息
    /// </summary>
    public class IssueTrustplanQueryResultCollectionVO
    {
        //计划编号
        private string TPI = string.Empty;
        //商品代码
        private string COI = string.Empty;
        //商品名称
        private string CON = string.Empty;
        //开始日期
        private string SD = string.Empty;
        //结束日期
        private string ED = string.Empty;
        //交易商手续费费率
        private string FR = string.Empty;
        //计划价
        private string TP = string.Empty;
        //会员选择申请数量倍数
        private string TPR = string.Empty;
        //滞纳金率
        private string OFR = string.Empty;
        //滞纳金串
        private string OFD = string.Empty;

        /// <summary>
        /// TPI is parsed into a long on each read.
        /// </summary>
        public long TrustPlanID
        {
            get { return ConvertType.StrToLong(TPI); }
        }

        public string CommodityID
        {
            get { return COI; }
        }

        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// SD and ED back TrustStartDate and TrustEndDate here, while the same tags back StartDate
        /// and EndDate in the reissue row.
        /// </summary>
        public string TrustStartDate
        {
            get { return SD; }
        }

        public string TrustEndDate
        {
            get { return ED; }
        }

        public double TrustFeeRate
        {
            get { return ConvertType.StrToDouble(FR); }
        }

        public double TrustPrice
        {
            get { return ConvertType.StrToDouble(TP); }
        }

        /// <summary>
        /// TPR backs PurchaseRate and is parsed as a double, not as an integer count.
        /// </summary>
        public double PurchaseRate
        {
            get { return ConvertType.StrToDouble(TPR); }
        }

        public double OverdueFeeRate
        {
            get { return ConvertType.StrToDouble(OFR); }
        }

        /// <summary>
        /// OFD is returned as raw text with no parsing.
        /// </summary>
        public string OverdueFeeDate
        {
            get { return OFD; }
        }

        /// <summary>
        /// Emits COI, CON and TPI first, then FR, SD, ED, TP and TPR, and writes OFD before OFR.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<CON>" + CON + "</CON>");
            strReturn.Append("<TPI>" + TPI + "</TPI>");
            strReturn.Append("<FR>" + FR + "</FR>");
            strReturn.Append("<SD>" + SD + "</SD>");
            strReturn.Append("<ED>" + ED + "</ED>");
            strReturn.Append("<TP>" + TP + "</TP>");
            strReturn.Append("<TPR>" + TPR + "</TPR>");
            strReturn.Append("<OFD>" + OFD + "</OFD>");
            strReturn.Append("<OFR>" + OFR + "</OFR>");
            return strReturn.ToString();
        }
    }
    #endregion
}

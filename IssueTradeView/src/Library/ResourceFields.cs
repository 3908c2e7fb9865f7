/*
 * Caches localized UI strings, status label arrays and two skin images in static fields. SetText
 * fills them all in one pass: single strings come straight from IssueResourceManager, arrays come
 * from comma-separated resource strings split by GetTexts, and the images load from the current
 * skin's Image folder. Until SetText runs, every field is null, so callers must run after it.
 */
using System.Drawing;
using IssueService;
using SYSCommon;

namespace IssueTradeView.Library
{
    /// <summary>
    /// 界面文本、状态文本与公共图标。SetText 从资源文件（ISSUEModule/Config/Issue.ch.resources）读取，
    /// 状态数组在资源文件中以逗号分隔，下标即服务器的状态码。
    /// </summary>
    internal class ResourceFields
    {
        #region 文本
        public static string SelectAll;
        public static string SelectAllLabel;
        public static string SelectNoneLabel;
        public static string Totalize;
        public static string Total;
        public static string ShowItems;
        public static string SaveTablePlot;
        public static string DataExport;
        public static string ExportToXLS;
        public static string Project;
        public static string ProjectVal;
        public static string CommodityIDLabel;
        public static string CommodityPriceLabel;
        public static string CommodityQtyLabel;
        public static string BuySellLabel;
        #endregion

        #region 状态数组
        /// <summary>
        /// 买卖：1买入，2卖出
        /// </summary>
        public static string[] BuySell;
        /// <summary>
        /// 委托状态（下标为状态码减1）
        /// </summary>
        public static string[] OrderStates;
        public static string[] SysStatus;
        public static string[] TradeType;
        public static string[] PurchaseStatus;
        public static string[] TrustApplyQueryStatue;
        public static string[] BackPaymentStatus;
        public static string[] TrustFeePayStatus;
        public static string[] AssignType;
        public static string[] AssignStatus;
        public static string[] DeliveryStatus;
        public static string[] DeliveryIsSelectNo;
        public static string[] TransferStatus;
        #endregion

        #region 图片
        /// <summary>
        /// 下单区、查询区边框背景
        /// </summary>
        public static Image OrderRim;
        /// <summary>
        /// 提示框图标
        /// </summary>
        public static Icon IconLabel;
        #endregion

        /// <summary>
        /// 读取资源文本与皮肤图片，须在 IssueResourceManager 创建之后调用
        /// </summary>
        public static void SetText()
        {
            // Some resource keys differ from the field names, for example SelectAllLabel reads
            // BtnSelAll.
            SelectAll = GetText("SelectAll");
            SelectAllLabel = GetText("BtnSelAll");
            SelectNoneLabel = GetText("BtnSelNone");
            Totalize = GetText("Totalize");
            Total = GetText("Total");
            ShowItems = GetText("ShowItems");
            SaveTablePlot = GetText("SaveTablePlot");
            DataExport = GetText("DataExport");
            ExportToXLS = GetText("ExportToXLS");
            Project = GetText("Project");
            ProjectVal = GetText("ProjectVal");
            CommodityIDLabel = GetText("CommodityID");
            CommodityPriceLabel = GetText("OrderPrice");
            CommodityQtyLabel = GetText("OrderQuantity");
            BuySellLabel = GetText("lbBuySell");

            // An entry's index is its position in the comma list; a missing key yields an empty
            // array rather than null, so Length checks work without a null test.
            BuySell = GetTexts("BuySellFlag");
            OrderStates = GetTexts("OrderStates");
            SysStatus = GetTexts("SysStatus");
            TradeType = GetTexts("TradeTypeText");
            PurchaseStatus = GetTexts("PurchaseStatus");
            TrustApplyQueryStatue = GetTexts("TrustApplyQueryStatue");
            BackPaymentStatus = GetTexts("BackPaymentStatusFlag");
            TrustFeePayStatus = GetTexts("TrustFeePayStatusFlag");
            AssignType = GetTexts("AssignType");
            AssignStatus = GetTexts("AssignStatus");
            DeliveryStatus = GetTexts("DeliveryStatus");
            DeliveryIsSelectNo = GetTexts("DeliveryIsSelectNo");
            TransferStatus = GetTexts("TransferStatus");

            // The skin URL is concatenated directly with Image/..., so SkinColorURL must end with
            // a separator; a missing file makes the Bitmap or Icon constructor throw after all
            // text fields are already set.
            OrderRim = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/OrderRim.png");
            IconLabel = new Icon(CommonMemoryData.GetInstance().SkinColorURL + "Image/Issue.ico");
        }

        private static string GetText(string key)
        {
            // Whatever the resource manager returns is stored unchanged, including null for the
            // single-text fields.
            return IssueMemoryData.GetInstance().IssueResourceManager.GetString(key);
        }

        private static string[] GetTexts(string key)
        {
            string text = GetText(key);
            // Split keeps empty entries: "a,,b" gives three items with an empty middle one, so
            // positions stay aligned with the codes.
            return text == null ? new string[0] : text.Split(',');
        }
    }
}

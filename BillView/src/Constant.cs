/*
 * Holds the shared constants of the bill views: button spacing, minimum width, page size, the
 * relative configuration folders, the resource and XML file names, and one pair of constants per
 * bill query screen. Each pair couples an .ini file name with a key whose text is that same file
 * name without the .ini extension. Rename both members of a pair together to keep that match. The
 * pairs cover customer-service bill queries, delivery-system bill queries and operations, bill
 * splitting, and the notice, tax and electronic bill queries.
 */
namespace BillView
{
    /// <summary>
    /// Every member is a public const, so its value is copied at compile time into each assembly
    /// that reads it. After changing one, rebuild those callers as well.
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// Button间隔
        /// </summary>
        public const int BTNDISTANCE = 0;
        /// <summary>
        /// 获取仓单配置文件
        /// </summary>
        public const string BillRectangleNAME = "BillView.xml";
        /// <summary>
        /// 最小宽度
        /// </summary>
        public const int MINWIGHT = 80;
        /// <summary>
        /// 每页数量
        /// </summary>
        public const int PAGENUM = 40;
        /// <summary>
        /// 列表文件路径
        /// </summary>
        public const string BillINIPATH = "BillModule/Config/BillItems/";

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public const string CONFIGPATH = "BillModule/Config/";

        /// <summary>
        /// 双语资源文件名
        /// </summary>
        public const string RESOURCE_CH_NAME = "Bill.ch";
        /// <summary>
        /// 在客服系统仓单查询中查询“未登记生成”
        /// </summary>
        public const string UNREGISTERBILLNAME = "UnRegisterBill.ini";
        /// <summary>
        /// Key for UNREGISTERBILLNAME; it equals that file name minus ".ini".
        /// </summary>
        public const string UNREGISTERBILLKEY = "UnRegisterBill";
        /// <summary>
        /// The AlreadOutBill pair has no summary but follows the same file-name-plus-key pattern as
        /// the rest.
        /// </summary>
        public const string ALREADOUTBILLNAME = "AlreadOutBill.ini";
        public const string ALREADOUTBILLKEY = "AlreadOutBill";
        /// <summary>
        /// 在客服系统仓单查询中查询“已出仓单”
        /// </summary>
        public const string OUTDBILLNAME = "OutDBill.ini";
        public const string OUTDBILLKEY = "OutDBill";
        /// <summary>
        /// 在客服系统仓单查询中查询“可用”
        /// </summary>
        public const string AVAILABLENAME = "AvailableBill.ini";
        public const string AVAILABLEKEY = "AvailableBill";
        /// <summary>
        /// 在客服系统仓单查询中查询“托管仓单”
        /// </summary>
        public const string TRUSTEESHIIPBILLNAME = "TrusteeshipBill.ini";
        public const string TRUSTEESHIIPBILLKEY = "TrusteeshipBill";
        /// <summary>
        /// 在客服系统仓单查询中查询“融资仓单”
        /// </summary>
        public const string FINANCINGNAME = "FinancingBill.ini";
        public const string FINANCINGKEY = "FinancingBill";
        /// <summary>
        /// 在客服系统仓单查询中查询“销售仓单”
        /// </summary>
        public const string SELLBILLNAME = "SellBill.ini";
        /// <summary>
        /// This key is spelled SELLBILLGKEY, unlike the other ...KEY names, so references must use
        /// that exact spelling.
        /// </summary>
        public const string SELLBILLGKEY = "SellBill";
        /// <summary>
        /// 在客服系统仓单查询中查询“送货仓单”
        /// </summary>
        public const string DELIVERYNAME = "DeliveryBill.ini";
        public const string DELIVERYKEY = "DeliveryBill";
        /// <summary>
        /// 交割系统仓单查询中的“库存仓单”
        /// </summary>
        public const string STORAGEBILLNAME = "StorageBill.ini";
        public const string STORAGEBILLKEY = "StorageBill";

        /// <summary>
        /// 交割系统仓单查询中的“冻结仓单查询”
        /// </summary>
        public const string FROZENNAME = "FrozenBill.ini";
        public const string FROZENKEY = "FrozenBill";


        /// <summary>
        /// 仓单分割时查询已拆分仓单交割
        /// </summary>
        public const string ALREADYNAME = "AlreadySplitBill.ini";
        public const string ALREADYKEY = "AlreadySplitBill";

        /// <summary>
        /// 仓单分割时查询已拆分仓单申请交割
        /// </summary>
        public const string SPLITBILLAPPLYNAME = "SplitBillApply.ini";
        public const string SPLITBILLAPPLYKEY = "SplitBillApply";

        /// <summary>
        /// 仓单分割失败原因通知页面
        /// </summary>
        public const string SPLITBILLFAILUENAME = "SplitBillFailue.ini";
        public const string SPLITBILLFAILUEKEY = "SplitBillFailue";

        /// <summary>
        /// 交割系统中仓单操作的“实单出库”
        /// </summary>
        public const string OUTBILLNAME = "OutBill.ini";
        public const string OUTBILLKEY = "OutBill";

        /// <summary>
        /// 交割系统中仓单操作的“申请出库”
        /// </summary>
        public const string OUTBILLAPPLYNAME = "OutBillApply.ini";
        public const string OUTBILLAPPLYKEY = "OutBillApply";

        /// <summary>
        /// The GageDeliveryBill pair has no summary; its key is likewise the file name without
        /// ".ini".
        /// </summary>
        public const string GAGEDELIVERYNAME = "GageDeliveryBill.ini";
        public const string GAGEDELIVERYKEY = "GageDeliveryBill";
        /// <summary>
        /// 入库通知单查询
        /// </summary>
        public const string FILE_ISSUEDELIVERYQUERY = "IssueDeliveryQuery.ini";

        /// <summary>
        /// The IssueDeliveryQuery, IssueTaxQuery and IssueVirtualBillQuery pairs use FILE_ and
        /// NODE_ prefixes instead of NAME and KEY suffixes. They keep the same rule: each NODE_
        /// value equals its FILE_ value minus ".ini".
        /// </summary>
        public const string NODE_ISSUEDELIVERYQUERY = "IssueDeliveryQuery";

        /// <summary>
        /// 税单查询
        /// </summary>
        public const string FILE_ISSUETAXQUERY = "IssueTaxQuery.ini";

        public const string NODE_ISSUETAXQUERY = "IssueTaxQuery";

        /// <summary>
        /// 电子仓单
        /// </summary>
        public const string FILE_ISSUEVIRTUALBILLQUERY = "IssueVirtualBillQuery.ini";

        public const string NODE_ISSUEVIRTUALBILLQUERY = "IssueVirtualBillQuery";


    }
}

using StyleResource = IssueTradeView.Library.FormStyleConfig;
using ResourceField = IssueTradeView.Library.ResourceFields;
namespace IssueTradeView
{
    /// <summary>
    /// Each query grid has a NAME constant for its INI file and a KEY constant for its entry. The
    /// key cannot be derived from the file name: FIRMNAME is "IssueFirmInfo.ini" but FIRMKEY is
    /// "FirmInfo", and PREORDERNAME is "IssuePreDelegate.ini" but PREORDERKEY is "PreDelegate".
    /// Rename both members of a pair together, and check each pair by eye. The paths are relative
    /// and use forward slashes, and ISSUEINIPATH ends with a slash so a file name can be appended
    /// directly. These are const fields, so their values are copied into every call site at compile
    /// time, and every assembly that uses them must be rebuilt after a change.
    /// </summary>
    internal class Constant
    {
        /// <summary>
        /// 委托交易错误代码文件名称
        /// </summary>
        public const string TRADEERRORCODE = "IssueTrader.xml";
        /// <summary>
        /// 界面风格配置XML文件名
        /// </summary>
        public const string CONTROLSTYLEXML = "IssueControlConfig.xml";
        /// <summary>
        /// 认购错误代码文件名称
        /// </summary>
        public const string PURCHASEERRORCODE = "IssuePurchase.xml";
        /// <summary>
        /// 配份错误代码文件名称
        /// </summary>
        public const string DELIVERYERRORCODE = "IssueDelivery.xml";
        /// <summary>
        /// 预申报错误代码文件名称
        /// </summary>
        public const string PREDELEGATEXML = "ISSUE_PreDelegate.xml";

        /// <summary>
        /// 模块路径
        /// </summary>
        public const string CONFIGPATH = @"ISSUEModule/Config/";
        /// <summary>
        /// 模块Config文件
        /// </summary>
        public const string CONFIGNAME = "IssueTradeConfig.xml";
        /// <summary>
        /// 商品类型、市场、交割方式等下拉框设置配置文件
        /// </summary>
        public const string SETINIPATH = @"ISSUEModule/Config/ISSUETradeSet.ini";

        /// <summary>
        /// 配置项路径
        /// </summary>
        public const string ISSUEINIPATH = @"ISSUEModule/Config/ISSUEItems/";

        //参数
        /// <summary>
        /// 商品委托/挂单认定查询
        /// </summary>
        public const string ISSUE_TRUSTPLAN_NAME = "IssueTrustplanQuery.ini";
        /// <summary>
        /// 商品委托/挂单认定查询
        /// </summary>
        public const string ISSUE_TRUSTPLAN_KEY = "IssueTrustplanQuery";
        /// <summary>
        /// 商品竞价申报委托查询
        /// </summary>
        public const string ISSUE_TRUSTAPPLY_NAME = "IssueTrustapplyQuery.ini";
        /// <summary>
        /// 商品竞价申报委托查询
        /// </summary>
        public const string ISSUE_TRUSTAPPLY_KEY = "IssueTrustapplyQuery";
        /// <summary>
        /// 票据信息查询
        /// </summary>
        public const string ISSUE_BILLINFO_NAME = "IssueBillInfo.ini";
        /// <summary>
        /// 票据信息查询
        /// </summary>
        public const string ISSUE_BILLINFO_KEY = "IssueBillInfo";
        /// <summary>
        /// 可认购商品质押票据查询
        /// </summary>
        public const string ISSUE_COMMODITYQUERY_NAME = "IssueCommodityQuery.ini";
        /// <summary>
        /// 可认购商品质押票据查询
        /// </summary>
        public const string ISSUE_COMMODITYQUERY_KEY = "IssueCommodityQuery";
        /// <summary>
        /// 认购竞价委托查询
        /// </summary>
        public const string ISSUE_PURCHASEORDERQUERY_NAME = "IssuePurchaseorderQuery.ini";
        /// <summary>
        /// 认购竞价委托查询
        /// </summary>
        public const string ISSUE_PURCHASEORDERQUERY_KEY = "IssuePurchaseorderQuery";
        /// <summary>
        /// 认购竞价成交查询
        /// </summary>
        public const string ISSUE_PURCHASETRADEQUERY_NAME = "IssuePurchasetradeQuery.ini";
        /// <summary>
        /// 认购竞价成交查询
        /// </summary>
        public const string ISSUE_PURCHASETRADEQUERY_KEY = "IssuePurchasetradeQuery";
        /// <summary>
        /// 统一价格股权分配申报查询
        /// </summary>
        public const string ISSUE_RATIOASSIGNQUERY_NAME = "IssueratioassignQuery.ini";
        /// <summary>
        /// 统一价格股权分配申报查询
        /// </summary>
        public const string ISSUE_RATIOASSIGNQUERY_KEY = "IssueratioassignQuery";
        /// <summary>
        /// 统一价格股权分配成交查询
        /// </summary>
        public const string ISSUE_RATIOTRADEQUERY_NAME = "IssueRadiotradeQuery.ini";
        /// <summary>
        /// 统一价格股权分配成交查询
        /// </summary>
        public const string ISSUE_RATIOTRADEQUERY_KEY = "IssueRadiotradeQuery";
        /// <summary>
        /// 指定买受人股权分配委托查询
        /// </summary>
        public const string ISSUE_PECASSIGNORDERQUERY_NAME = "IssueSpecassignOrderQuery.ini";
        /// <summary>
        /// 指定买受人股权分配委托查询
        /// </summary>
        public const string ISSUE_PECASSIGNORDERQUERY_KEY = "IssueSpecassignOrderQuery";
        /// <summary>
        /// 指定买受人股权分配成交查询
        /// </summary>
        public const string ISSUE_PECASSIGNTRADEQUERY_NAME = "IssueSpecassignTradeQuery.ini";
        /// <summary>
        /// 指定买受人股权分配成交查询
        /// </summary>
        public const string ISSUE_PECASSIGNTRADEQUERY_KEY = "IssueSpecassignTradeQuery";
        /// <summary>
        /// 股权转让申报交易可委托商品查询
        /// </summary>
        public const string REISSUE_COMMODITYQUERY_NAME = "ReissueCommodityQuery.ini";
        /// <summary>
        /// 股权转让申报交易可委托商品查询
        /// </summary>
        public const string REISSUE_COMMODITYQUERY_KEY = "ReissueCommodityQuery";
        /// <summary>
        /// 股权转让申报委托查询
        /// </summary>
        public const string REISSUE_APPLYQUERY_NAME = "ReissueApplyQuery.ini";
        /// <summary>
        /// 股权转让申报委托查询
        /// </summary>
        public const string REISSUE_APPLYQUERY_KEY = "ReissueApplyQuery";
        /// <summary>
        /// 股权转让申报成交查询
        /// </summary>
        public const string REISSUE_TRADEQUERY_NAME = "ReissueTradeQuery.ini";
        /// <summary>
        /// 股权转让申报成交查询
        /// </summary>
        public const string REISSUE_TRADEQUERY_KEY = "ReissueTradeQuery";
        /// <summary>
        /// 配份投票申请查询
        /// </summary>
        public const string ISSUE_DELIVERYQUERY_NAME = "IssueDeliveryQuery.ini";
        /// <summary>
        /// 配份投票申请查询
        /// </summary>
        public const string ISSUE_DELIVERYQUERY_KEY = "IssueDeliveryQuery";
        /// <summary>
        /// 配份报单查询
        /// </summary>
        public const string ISSUE_TRANSFERQUERY_NAME = "IssueTransferQuery.ini";
        /// <summary>
        /// 配份报单查询
        /// </summary>
        public const string ISSUE_TRANSFERQUERY_KEY = "IssueTransferQuery";
        /// <summary>
        /// 商品持有信息查询汇总
        /// </summary>
        public const string HOLDNAME = "HoldSum.ini";
        /// <summary>
        /// 商品持有信息查询汇总
        /// </summary>
        public const string HOLDKEY = "HoldSum";

        /// <summary>
        /// 交易商品持有情况
        /// </summary>
        public const string TRADENAME = "TradeSum.ini";
        /// <summary>
        /// 交易商品持有情况
        /// </summary>
        public const string TRADEKEY = "TradeSum";

        /// <summary>
        /// 交易商品持有情况
        /// </summary>
        public const string TRADEDETAILNAME = "TradeDetail.ini";
        /// <summary>
        /// 交易商品持有情况
        /// </summary>
        public const string TRADEDETAILKEY = "TradeDetail";

        /// <summary>
        /// 商品持有信息查询明细
        /// </summary>
        public const string HOLDDETAILNAME = "HoldDetail.ini";
        /// <summary>
        /// 商品持有信息查询明细
        /// </summary>
        public const string HOLDDETAILKEY = "HoldDetail";
        /// <summary>
        /// 当日委托查询
        /// </summary>
        public const string ORDERNAME = "Order.ini";
        /// <summary>
        /// 预申报当日委托查询
        /// </summary>
        public const string PREORDERNAME = "IssuePreDelegate.ini";
        /// <summary>
        /// 当日委托查询
        /// </summary>
        public const string ORDERKEY = "Order";
        /// <summary>
        /// 当日委托查询
        /// </summary>
        public const string PREORDERKEY = "PreDelegate";
        /// <summary>
        /// 条件单委托查询
        /// </summary>
        public const string CONDITION_ORDER_NAME = "ConditionOrder.ini";
        /// <summary>
        /// 条件单委托查询
        /// </summary>
        public const string CONDITION_ORDER = "ConditionOrder";
        /// <summary>
        /// 商品档案
        /// </summary>
        public const string FIRMNAME = "IssueFirmInfo.ini";
        /// <summary>
        /// 商品档案
        /// </summary>
        public const string FIRMKEY = "FirmInfo";
        /// <summary>
        /// 转让方/投资者查询
        /// </summary>
        public const string CommodityDetailName = "IssueCommodityDetail.ini";
        /// <summary>
        /// 转让方/投资者查询
        /// </summary>
        public const string CommodityDetailKey = "IssueCommodityDetail";
        /// <summary>
        /// 当日撤单查询
        /// </summary>
        public const string REVOKEDKEY = "Revoked";
        /// <summary>
        /// 当日撤单查询
        /// </summary>
        public const string REVOKEDNAME = "Revoked.ini";
        /// <summary>
        /// 当日成交查询
        /// </summary>
        public const string TRADEORDERKEY = "TradeOrder";
        /// <summary>
        /// 当日成交查询
        /// </summary>
        public const string TRADEORDERNAME = "TradeOrder.ini";
        /// <summary>
        /// 当日未成交查询
        /// </summary>
        public const string UNTRADEORDERKEY = "UnTradeOrder";
        /// <summary>
        /// 当日未成交查询
        /// </summary>
        public const string UNTRADEORDERNAME = "UnTradeOrder.ini";

        /// <summary>
        /// 转让方配置界面宽度
        /// </summary>
        public const int FIRMINFOL_WIDTH = 120;
        /// <summary>
        /// 转让方右边配置界面宽度
        /// </summary>
        public const int FIRMINFOR_WIDTH = 100;
        /// <summary>
        /// 投资者配置界面宽度
        /// </summary>
        public const int INVESTORL_WIDTH = 50;
        /// <summary>
        /// 投资者右边配置界面宽度
        /// </summary>
        public const int INVESTORR_WIDTH = 120;
    }
}

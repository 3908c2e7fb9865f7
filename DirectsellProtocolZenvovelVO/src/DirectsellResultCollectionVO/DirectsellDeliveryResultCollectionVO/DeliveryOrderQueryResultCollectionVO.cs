/*
 * Describes one order in the delivery order query. Every value is kept as a string field that
 * starts as string.Empty. The numeric properties convert through ConvertType on each read, so
 * nothing converted is cached. ToString rebuilds the tagged text from the raw strings rather than
 * from converted values, so the original text is written back unchanged.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收查看委托
    /// </summary>
    public class DeliveryOrderQueryResultCollectionVO
    {
        /// <summary>
        /// 委托录入编号
        /// </summary>
        public long OrderNO
        {
            // This is parsed on every access. ON defaults to string.Empty, so what an order
            // without a number returns depends on ConvertType.StrToLong.
            get { return ConvertType.StrToLong(ON); }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 交收申报类型
        /// </summary>
        public short DeliveryDeclareType
        {
            // Parses DT into a short, so the text "1" reads as 1. The meanings of the codes are
            // listed on the DT field.
            get { return ConvertType.StrToShort(DT); }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQty
        {
            // Quantities are longs parsed from text, e.g. an OQ of "250" gives 250.
            get { return ConvertType.StrToLong(OQ); }
        }

        /// <summary>
        /// 递延订单数量
        /// </summary>
        public long GOOrderQTY
        {
            // The deferred order quantity comes from its own tag, OGQ, separate from OQ. Nothing
            // here adds or compares the two.
            get { return ConvertType.StrToLong(OGQ); }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            // Prices and amounts parse to double, so text such as "0.1" is held as the nearest
            // binary value.
            get { return ConvertType.StrToDouble(OP); }
        }

        /// <summary>
        /// 交收升贴水
        /// </summary>
        public double PremValue
        {
            get { return ConvertType.StrToDouble(PR); }
        }

        /// <summary>
        /// 冻结资金（冻结手续费）
        /// </summary>
        public double FrozenFund
        {
            get { return ConvertType.StrToDouble(FF); }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        public string OrderTime
        {
            get { return OT; }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            // TQ and TGQ are read independently. This class does not check the traded quantity
            // against the ordered quantity.
            get { return ConvertType.StrToLong(TQ); }
        }

        /// <summary>
        /// 递延成交数量
        /// </summary>
        public long GOTradeQTY
        {
            get { return ConvertType.StrToLong(TGQ); }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        public short State
        {
            get { return ConvertType.StrToShort(OS); }
        }

        /// <summary>
        /// 对应摘牌委托编号(仓库转让用到)
        /// </summary>
        public long PluckOrderNO
        {
            // OND has its own tag and is parsed the same way as ON.
            get { return ConvertType.StrToLong(OND); }
        }

        /// <summary>
        /// 是否已匹配
        /// </summary>
        public short IsMatch
        {
            // This is the only getter here that passes a second argument, 0, to StrToShort. The
            // other short getters use the one-argument form.
            get { return ConvertType.StrToShort(IUM, 0); }
        }

        /// <summary>
        /// 撤单方式
        /// </summary>
        public short WithDrawType
        {
            get { return ConvertType.StrToShort(WT); }
        }

        /// <summary>
        /// 撤单时间
        /// </summary>
        public string WithDrawTime
        {
            // The withdraw time is passed through as raw text without parsing.
            get { return WDT; }
        }
        /// <summary>
        /// 委托录入编号
        /// </summary>
        private string ON = string.Empty;

        /// <summary>
        /// 商品编码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 交收申报类型 0:正常交收申报 1:递延交收
        /// </summary>
        private string DT = string.Empty;

        /// <summary>
        /// 买卖方向
        /// </summary>
        private string BS = string.Empty;

        /// <summary>
        /// 委托数量
        /// </summary>
        private string OQ = string.Empty;

        /// <summary>
        /// 递延订单数量
        /// </summary>
        private string OGQ = string.Empty;

        /// <summary>
        /// 委托价格
        /// </summary>
        private string OP = string.Empty;

        /// <summary>
        /// 交收升贴水
        /// </summary>
        private string PR = string.Empty;

        /// <summary>
        /// 冻结资金（冻结手续费）
        /// </summary>
        private string FF = string.Empty;

        /// <summary>
        /// 委托时间
        /// </summary>
        private string OT = string.Empty;

        /// <summary>
        /// 成交数量
        /// </summary>
        private string TQ = string.Empty;

        /// <summary>
        /// 递延成交数量
        /// </summary>
        private string TGQ = string.Empty;

        /// <summary>
        /// 委托状态
        /// </summary>
        private string OS = string.Empty;

        /// <summary>
        /// 对应摘牌委托编号(仓库转让用到)
        /// </summary>
        private string OND = string.Empty;

        /// <summary>
        /// 撤单时间
        /// </summary>
        private string WDT = string.Empty;

        /// <summary>
        /// 是否已匹配
        /// </summary>
        private string IUM = string.Empty;

        /// <summary>
        /// 撤单方式
        /// </summary>
        private string WT = string.Empty;

        #region ToString 方法用于被发送文本使用
        /// <summary>
        ///重载ToString 返回请求文本
        /// </summary>
        /// <returns>请求文本</returns>
        public override string ToString()
        {
            // Values are appended exactly as stored, so a field at its empty default yields an
            // empty pair such as <WT></WT>.
            StringBuilder stringBuilder = new StringBuilder();

            // Output order is COI, DT, ON, then the rest, and WT comes before WDT. This differs
            // from the field order, so any code that compares this text must expect this order.
            stringBuilder.Append("<COI>" + COI + "</COI>");
            stringBuilder.Append("<DT>" + DT + "</DT>");
            stringBuilder.Append("<ON>" + ON + "</ON>");
            stringBuilder.Append("<BS>" + BS + "</BS>");
            stringBuilder.Append("<OQ>" + OQ + "</OQ>");
            stringBuilder.Append("<OGQ>" + OGQ + "</OGQ>");
            stringBuilder.Append("<OP>" + OP + "</OP>");
            stringBuilder.Append("<PR>" + PR + "</PR>");
            stringBuilder.Append("<FF>" + FF + "</FF>");
            stringBuilder.Append("<OT>" + OT + "</OT>");
            stringBuilder.Append("<TQ>" + TQ + "</TQ>");
            stringBuilder.Append("<TGQ>" + TGQ + "</TGQ>");
            stringBuilder.Append("<OS>" + OS + "</OS>");
            stringBuilder.Append("<OND>" + OND + "</OND>");
            stringBuilder.Append("<IUM>" + IUM + "</IUM>");
            stringBuilder.Append("<WT>" + WT + "</WT>");
            stringBuilder.Append("<WDT>" + WDT + "</WDT>");

            return stringBuilder.ToString();
        }
        #endregion
    }
}

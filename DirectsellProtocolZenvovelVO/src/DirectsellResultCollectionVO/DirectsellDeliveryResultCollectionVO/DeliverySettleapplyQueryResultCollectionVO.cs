/*
 * Describes one delivery application in the settlement application query. The fields hold raw
 * strings with no initializer, so they start as null. The properties parse quantities, direction
 * and status on read, and two short properties can also be written back. ToString emits all eleven
 * tags in field order.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收查询交收申报
    /// </summary>
    public class DeliverySettleapplyQueryResultCollectionVO
    {
        /// <summary>
        /// 申请单编号
        /// </summary>
        private string APP_ID;

        /// <summary>
        /// 商品编码
        /// </summary>
        private string CM_ID;

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CM_NAME;

        /// <summary>
        /// 仓单号
        /// </summary>
        private string BID_N;

        /// <summary>
        /// 递延仓单申报数量
        /// </summary>
        private string QTY_G;

        /// <summary>
        /// 正常仓单申报数量
        /// </summary>
        private string QTY_N;

        /// <summary>
        /// 申报数量
        /// </summary>
        private string QTY_ALL;

        /// <summary>
        /// 买卖方向
        /// </summary>
        private string BS_FLAG;

        /// <summary>
        /// 交收申请状态
        /// </summary>
        private string STATUS;

        /// <summary>
        /// 申报时间
        /// </summary>
        private string TIME_C;

        /// <summary>
        /// 受理时间
        /// </summary>
        private string TIME_M;
        /// <summary>
        /// 申请单编号
        /// </summary>
        public string ApplyID
        {
            get { return APP_ID; }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string CommodityID
        {
            get { return CM_ID; }
        }

        /// <summary>
        /// 商品名称(可以为空)
        /// </summary>
        public string CommodityName
        {
            get { return CM_NAME; }
        }

        /// <summary>
        /// 仓单号
        /// </summary>
        public string BillID
        {
            get { return BID_N; }
        }

        /// <summary>
        /// 递延仓单申报数量
        /// </summary>
        public long DidingQty
        {
            // The deferred quantity comes from QTY_G. While the field is still null, the result is
            // whatever ConvertType.StrToLong gives for null.
            get { return ConvertType.StrToLong(QTY_G); }
        }

        /// <summary>
        /// 正常仓单申报数量
        /// </summary>
        public long NormalQuantity
        {
            get { return ConvertType.StrToLong(QTY_N); }
        }

        /// <summary>
        /// 申报总数量
        /// </summary>
        public long AllQuantity
        {
            // AllQuantity is read from its own tag, QTY_ALL, and is not summed from QTY_G and
            // QTY_N.
            get { return ConvertType.StrToLong(QTY_ALL); }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySellFlag
        {
            get { return ConvertType.StrToShort(BS_FLAG); }
            // Setting stores the number's text, e.g. 1 becomes "1" and -1 becomes "-1", so
            // ToString then writes <BS_FLAG>1</BS_FLAG>.
            set { BS_FLAG = value.ToString(); }
        }

        /// <summary>
        /// 交收申请状态
        /// </summary>
        public short SettleappStatus
        {
            get { return ConvertType.StrToShort(STATUS); }
            // This works the same way as BuySellFlag: the short is kept as its decimal text in
            // STATUS and parsed again on each get.
            set { STATUS = value.ToString(); }
        }

        /// <summary>
        /// 申报时间
        /// </summary>
        public string CreateTime
        {
            // Both times stay as the raw strings held in their fields and are not parsed.
            get { return TIME_C; }
        }

        /// <summary>
        /// 受理时间
        /// </summary>
        public string ModifyTime
        {
            get { return TIME_M; }
        }

        /// <summary>
        /// 自定义字符串返回类
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // String concatenation treats a null field as empty, so unset fields come out as empty
            // pairs such as <TIME_M></TIME_M>. Set values are inserted exactly as stored.
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("<APP_ID>" + APP_ID + "</APP_ID>");
            stringBuilder.Append("<CM_ID>" + CM_ID + "</CM_ID>");
            stringBuilder.Append("<CM_NAME>" + CM_NAME + "</CM_NAME>");
            stringBuilder.Append("<BID_N>" + BID_N + "</BID_N>");
            stringBuilder.Append("<QTY_G>" + QTY_G + "</QTY_G>");
            stringBuilder.Append("<QTY_N>" + QTY_N + "</QTY_N>");
            stringBuilder.Append("<QTY_ALL>" + QTY_ALL + "</QTY_ALL>");
            stringBuilder.Append("<BS_FLAG>" + BS_FLAG + "</BS_FLAG>");
            stringBuilder.Append("<STATUS>" + STATUS + "</STATUS>");
            stringBuilder.Append("<TIME_C>" + TIME_C + "</TIME_C>");
            stringBuilder.Append("<TIME_M>" + TIME_M + "</TIME_M>");

            return stringBuilder.ToString();
        }
    }
}

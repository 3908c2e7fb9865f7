/*
 * Carries one delivery bill row as raw strings plus a nested property list, exposed through
 * read-only getters. Only the quantity is converted, to long, and that happens on each read; the
 * other getters return the stored text or the list object itself. ToString writes the six scalar
 * fields as tagged elements in a fixed order, then appends the text of each entry in the nested
 * list.
 */
using System.Text;
using DirectsellProtocol.Zenvovel.VO.DirectsellResultListVO.DirectsellDeliveryResultListVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收通知单
    /// </summary>
    public class DeliveryBilllistQueryResultCollectionVO
    {
        #region 私有字段

        /// <summary>
        /// 单据ID
        /// </summary>
        private string B_ID = string.Empty;

        /// <summary>
        /// 商品ID
        /// </summary>
        private string CM_ID = string.Empty;

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CM_NAME;

        /// <summary>
        /// 单据数量
        /// </summary>
        private string B_QTY;

        /// <summary>
        /// 仓库ID
        /// </summary>
        private string W_ID;

        /// <summary>
        /// 仓库名称
        /// </summary>
        private string W_NAME = string.Empty;

        /// <summary>
        /// 提单具体属性
        /// </summary>
        private BPROlistVO B_PRO_L;

        #endregion

        #region 公开属性

        /// <summary>
        /// 单据ID
        /// </summary>
        public string BillID
        {
            get { return B_ID; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return CM_ID; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            // Unlike BillID and CommodityID, this getter can return null, since CM_NAME has no
            // initializer; WareHouseID behaves the same way because W_ID has none either.
            get { return CM_NAME; }
        }

        /// <summary>
        /// 单据数量
        /// </summary>
        public long BillQuantity
        {
            // Parsing runs through UtilCommon.ConvertType.StrToLong on every read, so B_QTY keeps
            // the text as held, and that text is what ToString emits.
            get { return UtilCommon.ConvertType.StrToLong(B_QTY); }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WareHouseID
        {
            get { return W_ID; }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WareHouseName
        {
            get { return W_NAME; }
        }

        /// <summary>
        /// 提单具体属性
        /// </summary>
        public BPROlistVO BillPropertyList
        {
            get { return B_PRO_L; }
        }

        #endregion

        #region 公开方法

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            build.Append("<B_ID>" + B_ID + "</B_ID>");
            build.Append("<CM_ID>" + CM_ID + "</CM_ID>");
            build.Append("<CM_NAME>" + CM_NAME + "</CM_NAME>");
            build.Append("<B_QTY>" + B_QTY + "</B_QTY>");
            build.Append("<W_ID>" + W_ID + "</W_ID>");
            build.Append("<W_NAME>" + W_NAME + "</W_NAME>");

            // Both the list object and its inner list are checked, so a bill with no property
            // list, or with an empty one, adds nothing after the W_NAME element.
            if (BillPropertyList != null && BillPropertyList.KeyValueVOList != null)
            {
                for (int i = 0; i < BillPropertyList.KeyValueVOList.Count; i++)
                {
                    // Entries are appended in list order with no separator and no wrapper element,
                    // each contributing whatever its own ToString returns.
                    build.Append(BillPropertyList.KeyValueVOList[i].ToString());
                }
            }

            return build.ToString();
        }

        #endregion
    }
}

/*
 * Response objects for sale-side protocol calls. Every class derives from ResponseVO and keeps one
 * result object; some also keep a list object, and both are exposed only through get-only
 * properties. ToString builds a text dump in a fixed order: a banner around protocolName, then the
 * single result's own text or a null marker, then, where a list field exists, each collected
 * item's text in index order or a list null marker. protocolName is shared base state: each
 * SetProtocolName override writes the name of one EProtocolName member into it, and ToString
 * prints whatever it holds when called.
 */
using System.Net.Sockets;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 打包转让指定受让商指定费用方式就报价交易转让查询
    /// 功    能：转让交易查询
    /// </summary>
    public class SalePurchasetradeQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single-result part of this response. It starts null and Result hands it out as stored,
        /// so readers must test for null before touching its members.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SalePurchasetradeQueryResultVO RESULT = null;

        /// <summary>
        /// List part of the same response. Being non-null does not guarantee rows, because ToString
        /// separately checks its ResultCollection, which may be null on its own.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SalePurchasetradeQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        /// <summary>
        /// Get-only: this class offers no setter, so outside code can read the result object but
        /// cannot replace it.
        /// </summary>
        public SaleResultVO.SaleOperateResultVO.SalePurchasetradeQueryResultVO Result
        {
            get { return RESULT; }
        }
        /// <summary>
        /// Exposes the list object as stored. A caller iterating it must guard both this value and
        /// its ResultCollection, the same two checks ToString makes.
        /// </summary>
        public SaleResultListVO.SaleOperateResultListVO.SalePurchasetradeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Output order is fixed: banner, single result, then list items. No separator is inserted
        /// between parts, so any line breaks inside the result or item text must come from their
        /// own ToString.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            // Banner example: with protocolName holding "trusttrade_query" this appends ten
            // hashes, the name, ten more hashes, then CR LF. That line break is the only one this
            // method adds itself.
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            // Calling ToString on a null field would throw NullReferenceException, so the null
            // case is routed to a fixed marker instead.
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                // The marker has no trailing line break. With both fields null the whole dump ends
                // in "RESULT为nullRESULTLIST为null", the two markers running together.
                stringBuilder.Append("RESULT为null");
            }
            // Three list cases reach different output. A null field prints the list marker. A set
            // field with a null ResultCollection prints nothing. An empty collection also prints
            // nothing, so those last two cannot be told apart in the text.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Items are appended in index order from 0 to Count-1. For a collection of
                    // three, items 0, 1 and 2 follow one another with nothing in between.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        /// <summary>
        /// Override of the base hook. Its only effect is to write the shared protocolName field
        /// that the banner reads.
        /// </summary>
        protected override void SetProtocolName()
        {
            // An enum member's ToString yields its name rather than its numeric value, so the
            // banner for this class reads trusttrade_query.
            protocolName = EProtocolName.trusttrade_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 单一挂牌转让查询协议
    /// </summary>
    public class SaleRadiotradeQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result, null at construction. Result returns this field directly.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleRadiotradeQueryResultVO RESULT = null;
        /// <summary>
        /// List object whose ResultCollection feeds the per-item loop in ToString.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleRadiotradeQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleRadiotradeQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleRadiotradeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Uses the same banner, result and list layout as the other list-bearing responses here.
        /// Only the protocol name differs.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // This inner check keeps a list object that has no collection from throwing. No
                // marker is written in that case.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        // Each item contributes exactly its own ToString text, in collection
                        // order.
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
           
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner for this response becomes ##########issue_radiotrade_query##########
            // followed by CR LF.
            protocolName = EProtocolName.issue_radiotrade_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 拍卖指定最大可配售数量查询协议
    /// </summary>
    public class SaleRatioAssignMaxQtyQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// This response carries only a single result. With no list field, ToString has just two
        /// parts.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleRatioAssignMaxQtyQueryResultVO RESULT = null;
        #endregion

        #region 公共属性
        /// <summary>
        /// Returns the stored result, which is null until something fills the field.
        /// </summary>
        public SaleResultVO.SaleOperateResultVO.SaleRatioAssignMaxQtyQueryResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// With RESULT null the entire output is the banner line followed directly by
        /// "RESULT为null". Nothing else is appended.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // Writes issue_ratioassign_maxqty_query, the member name, into protocolName for the
            // banner.
            protocolName = EProtocolName.issue_ratioassign_maxqty_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 按比例拍卖查询协议
    /// </summary>
    public class SaleRatioassignQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result, paired with the list field below.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleRatioassignQueryResultVO RESULT = null;
        /// <summary>
        /// Rows of this query arrive through this object's ResultCollection.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleRatioassignQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleRatioassignQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleRatioassignQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Dump order: banner, result text or marker, then list items or the list marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // If the list object exists but its collection is null, the dump ends right after
                // the single-result part.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner name comes from issue_ratioassign_query.
            protocolName = EProtocolName.issue_ratioassign_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 按比拍卖确认协议
    /// </summary>
    public class SaleRatioassignSureResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only; there is no list field for this response.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleRatioassignSureResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleRatioassignSureResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Output is two pieces at most: banner, then the result text or its null marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // protocolName receives issue_ratioassign_sure.
            protocolName = EProtocolName.issue_ratioassign_sure.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 挂牌转让已配售订单查询协议
    /// 功    能：指定受让商指定费用方式挂牌转让已配售订单查询协议
    /// </summary>
    public class SaleSpecassignOrderQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the order query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleSpecassignOrderQueryResultVO RESULT = null;
        /// <summary>
        /// List object; its ResultCollection supplies one appended text per item.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleSpecassignOrderQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleSpecassignOrderQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleSpecassignOrderQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Empty and null collections leave no trace in this dump. Only a null list field produces
        /// the RESULTLIST marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // The loop bound is re-read from Count on every pass, so it reflects the
                    // collection's size while the dump is being built.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner carries issue_specassign_order_query.
            protocolName = EProtocolName.issue_specassign_order_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 指定受让商指定费用方式挂牌转让交易查询
    /// 功    能：在挂牌转让协议中，对已经部分成交的转让协议，可根据该协议的编号进行查询获动态取协议该协议已经成交的列表。包含普通挂牌转让、指定费用承担方式挂牌转让、指定受让商指定费用承担方式挂牌转让。
    /// </summary>
    public class SaleSpecassignTradeQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the trade query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleSpecassignTradeQueryResultVO RESULT = null;
        /// <summary>
        /// List object for the trade rows.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleSpecassignTradeQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleSpecassignTradeQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleSpecassignTradeQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// With a result and two list items, the dump is the banner line, the result text, item 0's
        /// text, then item 1's text, all concatenated.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // Guarding ResultCollection separately keeps a list object without rows from
                // throwing here.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // protocolName becomes issue_specassign_trade_query.
            protocolName = EProtocolName.issue_specassign_trade_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 取现申请次数查询
    /// </summary>
    public class SaleSubmitNumResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only, with no list field.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleSubmitNumResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleSubmitNumResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Writes a banner and then either the result's text or the literal RESULT null marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner name here is submit_num, a member name without the issue_ prefix used by
            // most neighbours.
            protocolName = EProtocolName.submit_num.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 取现申请
    /// </summary>
    public class SaleTransferApplyResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result, null until populated, returned as is by Result.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTransferApplyResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTransferApplyResultVO Result
        {
            get { return RESULT; }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Two-part dump: banner, then result or marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // Sets protocolName to issue_transfer_apply.
            protocolName = EProtocolName.issue_transfer_apply.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 取现申请
    /// </summary>
    public class SaleTransferFundApplyResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of its own type, separate from the one in the class above.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTransferFundApplyResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTransferFundApplyResultVO Result
        {
            get { return RESULT; }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Same two-part layout, with the banner taken from this class's own protocol name.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // protocolName becomes issue_transfer_fund_apply, which tells this dump apart from the
            // previous class's.
            protocolName = EProtocolName.issue_transfer_fund_apply.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 取现查询
    /// </summary>
    public class SaleTransferQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTransferQueryResultVO RESULT = null;
        /// <summary>
        /// List object whose collection holds the query rows.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleTransferQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTransferQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleTransferQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Three-part dump. A null result still lets the list part print, because the two checks
        /// are independent.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // When the collection is null, nothing is printed for the list part.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner reads issue_transfer_query.
            protocolName = EProtocolName.issue_transfer_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 取现撤销转账申请
    /// </summary>
    public class SaleTransferRevokeResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTransferRevokeResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTransferRevokeResultVO Result
        {
            get { return RESULT; }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// The marker text is the same literal in every class, so the banner line is what shows
        /// which response the dump came from.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // Sets protocolName to issue_transfer_revoke.
            protocolName = EProtocolName.issue_transfer_revoke.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 取现确认
    /// </summary>
    public class SaleTransferSureResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result, exposed read-only.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTransferSureResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTransferSureResultVO Result
        {
            get { return RESULT; }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Banner, then the result or its marker; no list part.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // protocolName becomes issue_transfer_sure.
            protocolName = EProtocolName.issue_transfer_sure.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 现货挂牌转让申请查询协议
    /// </summary>
    public class SaleTrustapplyQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the application query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTrustapplyQueryResultVO RESULT = null;
        /// <summary>
        /// List object for the application rows.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleTrustapplyQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTrustapplyQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleTrustapplyQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Result and list parts are checked independently, so either can be missing without
        /// suppressing the other.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Items are appended back to back in ascending index order.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner name comes from issue_trustapply_query.
            protocolName = EProtocolName.issue_trustapply_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 挂牌转让申请协议
    /// 功    能：现货挂牌转让申请协议
    /// </summary>
    public class SaleTrustApplyResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only; this class has no list field, unlike the query class above it.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTrustApplyResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTrustApplyResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Two-part dump of banner and result text.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // Note the member name issue_trust_apply, with an underscore, not issue_trustapply.
            protocolName = EProtocolName.issue_trust_apply.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 挂牌转让申请撤销协议
    /// </summary>
    public class SaleTrustapplyRevokeResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTrustapplyRevokeResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTrustapplyRevokeResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Banner followed by the result text or the RESULT null marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // protocolName becomes issue_trustapply_revoke.
            protocolName = EProtocolName.issue_trustapply_revoke.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 现货挂牌转让订单查询协议
    /// </summary>
    public class SaleTrustBillQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the bill query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTrustBillQueryResultVO RESULT = null;
        /// <summary>
        /// List object for the bill rows.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleTrustBillQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTrustBillQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleTrustBillQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Same three-part layout; an empty collection adds nothing after the result text.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // One appended chunk per item, with no count or index printed alongside.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner shows issue_trust_bill_query.
            protocolName = EProtocolName.issue_trust_bill_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 现货挂牌转让方案查询协议
    /// </summary>
    public class SaleTrustplanQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the plan query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleTrustplanQueryResultVO RESULT = null;
        /// <summary>
        /// List object for the plan rows.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleTrustplanQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleTrustplanQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleTrustplanQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// The dump never states the row count. Rows can only be told apart by their own text.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // Without this guard a list object lacking a collection would throw on Count.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // Sets protocolName to issue_trustplan_query.
            protocolName = EProtocolName.issue_trustplan_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 验证码申请
    /// </summary>
    public class SaleVerifycodeApplyResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleVerifycodeApplyResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleVerifycodeApplyResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Banner, then result text or marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // protocolName becomes issue_verifycode_apply.
            protocolName = EProtocolName.issue_verifycode_apply.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 库单信息查询
    /// </summary>
    public class SaleWarehouseQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the warehouse query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.SaleWarehouseQueryResultVO RESULT = null;
        /// <summary>
        /// List object for the warehouse rows.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.SaleWarehouseQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.SaleWarehouseQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.SaleWarehouseQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Three-part dump: banner, result, items.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Items are printed from index 0 upward until Count is reached.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner name comes from issue_warehouse_query.
            protocolName = EProtocolName.issue_warehouse_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 转售交易申请查询响应协议
    /// 功    能：依据回购交易申请编码和转售交易申请状态查询协议。
    /// </summary>
    public class ResaleApplyQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the application query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.ResaleApplyQueryResultVO RESULT = null;
        /// <summary>
        /// List object for the matching applications.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.ResaleApplyQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.ResaleApplyQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.ResaleApplyQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Dump order and null handling match the other list-bearing responses.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // A null collection is skipped silently, without a marker.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The member name is issue_apply_query, with no resale wording.
            protocolName = EProtocolName.issue_apply_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 转售交易申请响应协议
    /// 功    能：进行转售交易申请。据转售交易是双挂牌交易，转售交易可随时成交，因此系统在响应转售申请协议的同时，会反向挂买单，如果转售在申请的时间，按其申请的价格和现有买单协议可以成交，则会立即响应转售的申请请求。
    /// </summary>
    public class ResaleApplyResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only; there is no list field here.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.ResaleApplyResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.ResaleApplyResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Two-part dump: banner, then result or marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // protocolName becomes issue_apply.
            protocolName = EProtocolName.issue_apply.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 转售交易商品查询协议
    /// 功    能：根据交易商代码查询转售交易申请时可选择的商品种类。
    /// </summary>
    public class ResaleCommodityQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result of the commodity query.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.ResaleCommodityQueryResultVO RESULT = null;
        
        /// <summary>
        /// List object whose collection holds one entry per returned commodity row.
        /// </summary>
        private SaleResultListVO.SaleOperateResultListVO.ResaleCommodityQueryResultListVO RESULTLIST = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.ResaleCommodityQueryResultVO Result
        {
            get { return RESULT; }
        }
        public SaleResultListVO.SaleOperateResultListVO.ResaleCommodityQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// With a null result and three items, the dump is the banner, "RESULT为null", then the
        /// three item texts joined directly.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            if (RESULTLIST != null)
            {
                // Rows are printed only when both the list object and its collection exist.
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        stringBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                stringBuilder.Append("RESULTLIST为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The banner shows issue_commodity_query.
            protocolName = EProtocolName.issue_commodity_query.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 删除转售购买通知协议
    /// 功    能：在受让商收到转售购买通知协议后，可查看转售申请的内容，如果对其认可，可冻结相应交易保证金，并删除通知信息；如果不认可，也可修改删除通知信息。
    /// </summary>
    public class ResaleDeletepurchaseResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.ResaleDeletepurchaseResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.ResaleDeletepurchaseResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Banner, then result text or marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // Sets protocolName to issue_deletepurchase.
            protocolName = EProtocolName.issue_deletepurchase.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 查询转售申请最大购买量协议
    /// 功    能：查询受让商或者转让商想要申请的转售交易时需要冻结的保证金，以及最大可申请的转售交易量
    /// </summary>
    public class ResalePurchaseMaxqtyQueryResponseVO : ResponseVO
    {
        #region 私有字段
        /// <summary>
        /// Single result only; this query has no list field, so its answer comes back in one
        /// object.
        /// </summary>
        private SaleResultVO.SaleOperateResultVO.ResalePurchaseMaxqtyQueryResultVO RESULT = null;
        #endregion

        #region 公共属性
        public SaleResultVO.SaleOperateResultVO.ResalePurchaseMaxqtyQueryResultVO Result
        {
            get { return RESULT; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Output is at most two pieces: banner line and result text, or banner line and marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                stringBuilder.Append(RESULT.ToString());
            }
            else
            {
                stringBuilder.Append("RESULT为null");
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region 重写父类方法
        protected override void SetProtocolName()
        {
            // The last override here writes issue_purchase_maxqty_query into protocolName.
            protocolName = EProtocolName.issue_purchase_maxqty_query.ToString();
        }
        #endregion
    }
}

/*
 * Response objects for several operate-side replies, each derived from ResponseVO. Each holds a
 * RESULT object, and the two query replies also hold a RESULTLIST of row objects. Both are exposed
 * read-only, and no member of these classes assigns them. SetProtocolName stores an EProtocolName
 * member's name in protocolName. ToString renders that name as a header, then RESULT's own text,
 * then each row's text from RESULTLIST.ResultCollection in list order, and writes a null marker
 * where RESULT or RESULTLIST is missing.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    #region  查询补单后续申请信息结果集VO
    /// <summary>
    /// 查询补单后续申请信息返回VO
    /// </summary>
    public class ReissueApplyQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// No member here writes RESULT or RESULTLIST, so a new instance reports null for both and
        /// ToString prints both markers.
        /// </summary>
        private ReissueApplyQueryResultVO RESULT;
        private ReissueApplyQueryResultListVO RESULTLIST;

        public ReissueApplyQueryResultVO Result
        {
            get { return RESULT; }
        }

        public ReissueApplyQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            // A null RESULT is replaced by the literal marker text instead of being skipped, so
            // the output shows which part was absent.
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }
            else
            {
                strReturn.Append("RESULT为null");
            }

            // The marker is written only when RESULTLIST itself is null; a list whose
            // ResultCollection is null, or an empty collection, adds nothing at all.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    // Rows are appended back to back with no separator: with three rows the output
                    // is the header, the RESULT text, then row 0, row 1 and row 2 joined together.
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        strReturn.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                strReturn.Append("RESULTLIST为null");
            }

            return strReturn.ToString();
        }
        /// <summary>
        /// The reply is labelled issue_apply_query.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_apply_query.ToString();
        }
    }
    #endregion

    #region  查询仓库信息完成返回数据
    /// <summary>
    /// 查询仓库信息完成返回数据
    /// </summary>
    public class IssueWarehouseQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// Same two-part layout as the reissue reply, with warehouse rows in the list.
        /// </summary>
        private IssueWarehouseQueryResultVO RESULT;
        private IssueWarehouseQueryResultListVO RESULTLIST;

        public IssueWarehouseQueryResultVO Result
        {
            get { return RESULT; }
        }
        public IssueWarehouseQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        /// <summary>
        /// Follows the same null-marker rules: the header, the RESULT or its marker, then the rows
        /// or the RESULTLIST marker.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }
            else
            {
                strReturn.Append("RESULT为null");
            }

            if (RESULTLIST != null)
            {
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        strReturn.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
            }
            else
            {
                strReturn.Append("RESULTLIST为null");
            }

            return strReturn.ToString();
        }

        protected override void SetProtocolName()
        {
            // The reply is labelled issue_warehouse_query.
            protocolName = EProtocolName.issue_warehouse_query.ToString();
        }
    }
    #endregion

    #region  转托管双方确认返回VO
    /// <summary>
    /// 转托管双方确认返回VO
    /// </summary>
    public class IssueTransferSureResponseVO : ResponseVO
    {
        /// <summary>
        /// Carries only a RESULT, so ToString prints the header and either that result or the
        /// marker.
        /// </summary>
        private IssueTransferSureResultVO RESULT;
        public IssueTransferSureResultVO Result
        {
            get { return RESULT; }
        }
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }
            else
            {
                strReturn.Append("RESULT为null");
            }

            return strReturn.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_transfer_sure.ToString();
        }
    }
    #endregion

    #region  询价提交完成返回数据
    /// <summary>
    /// Reply for a purchase submission with a single RESULT, labelled trust_purchase.
    /// </summary>
    public class IssuePurchaseResponseVO : ResponseVO
    {
        private IssuepurchaseResultVO RESULT;
        public IssuepurchaseResultVO Result
        {
            get { return RESULT; }
        }
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }
            else
            {
                strReturn.Append("RESULT为null");
            }

            return strReturn.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_purchase.ToString();
        }
    }
    #endregion

    #region  指定交割注册编号可挑选的交割间隔号请求返回
    /// <summary>
    /// Reply with a single IssueGetSelectnumResultVO under issueget_selectnum; its ToString follows
    /// the single-result pattern.
    /// </summary>
    public class IssueGetSelectnumResponseVO : ResponseVO
    {
        private IssueGetSelectnumResultVO RESULT;
        public IssueGetSelectnumResultVO Result
        {
            get { return RESULT; }
        }
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }
            else
            {
                strReturn.Append("RESULT为null");
            }

            return strReturn.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issueget_selectnum.ToString();
        }
    }
    #endregion

    #region  根据询价单下载未标识仓单请求返回
    /// <summary>
    /// Reply with a single IssuegetLabelledResultVO under issueget_labelled, rendered the same way.
    /// </summary>
    public class IssueGetLabelledResponseVO : ResponseVO
    {
        private IssuegetLabelledResultVO RESULT;
        public IssuegetLabelledResultVO Result
        {
            get { return RESULT; }
        }
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                strReturn.Append(RESULT.ToString());
            }
            else
            {
                strReturn.Append("RESULT为null");
            }

            return strReturn.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issueget_labelled.ToString();
        }
    }
    #endregion
}

/*
 * Shows commodity subscription rows in a read-only grid, filtered by commodity code and name, and
 * opens a purchase dialog from the grid's last column. FillData takes a list of query results,
 * rebuilds the shared filter string in sql through CreateSql, turns the list into a DataTable and
 * binds it keyed on CommodityID. The search and reset buttons rewrite sql before calling
 * ButtonRefreshData, while MemoryDataQuery rebinds with whatever sql already holds. The
 * constructor assigns issueTrade, currentDgv and nodeName before it calls the inherited setup
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using IssueTradeView.OperateDialogForm;
using IssueService;

namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// 商品查询控件
    /// </summary>
    public partial class IssueCommodityQuery : IssueDataQueryAbstract
    {
        #region 构造函数
        public IssueCommodityQuery(IssueTrade mainForm)
        {
            InitializeComponent();
            this.issueTrade = mainForm;
            // The cursor handlers test columns against currentDgv, so it must point at this grid.
            this.currentDgv = dgvIssueCommodityQuery;
            this.nodeName = "IssueCommodityQuery";
            SetColor();
            InitColumnInfo("IssueCommodityQuery.ini", "IssueCommodityQuery");
            DataGridViewCommon.SetDgvStyle(dgvIssueCommodityQuery);
            // Runs after SetDgvStyle, scaling the controls and then re-aligning the filter row
            // vertically.
            this.SetControlStyle();
            // Called last, so resource strings replace the Text values set in the designer.
            this.SetTextInfo();
        }
        #endregion
        #region 设置界面颜色
        /// <summary>
        /// 设置界面颜色
        /// </summary>
        protected override void SetColor()
        {
            //设置主界面
            this.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            //控件颜色
            this.btnReset.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            ControlColorSet.SetColor(this.tbCommodityID);
            ControlColorSet.SetColor(this.tbCommodityName);
            this.btnSearch.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnSearch.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            // The mouse-down color equals the normal back color, so pressing only drops the hover
            // color.
            this.btnSearch.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            this.btnSearch.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }
        #endregion
        #region 设置文本信息
        /// <summary>
        /// 设置文本信息
        /// </summary>
        private void SetTextInfo()
        {
            // Labels and buttons take their captions from the resource manager by key.
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }
        #endregion
        #region 设置控件样式
        protected override void SetControlStyle()
        {
            // The style entry is looked up by this.Name, which the designer sets to
            // "IssueCommodityQuery".
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            // Centers the code label in the filter panel; with the designer heights 40 and 17, Y =
            // 40/2 - 17/2 = 20 - 8 = 12 in integer division.
            this.lbCommodityID.Location = new System.Drawing.Point(this.lbCommodityID.Location.X, this.pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            // Each following control's Y comes from the control placed just before it, so these
            // lines must keep their order: each one reads a location already updated above.
            this.lbCommodityName.Location = new System.Drawing.Point(this.lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, this.lbCommodityName.Height));
            this.tbCommodityID.Location = new System.Drawing.Point(this.tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, this.tbCommodityID.Height));
            this.tbCommodityName.Location = new System.Drawing.Point(this.tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, this.tbCommodityName.Height));
            this.btnSearch.Location = new System.Drawing.Point(this.btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, this.btnSearch.Height));
            this.btnReset.Location = new System.Drawing.Point(this.btnReset.Location.X, FormStyleConfig.CalculateY(this.btnSearch, this.btnReset.Height));
        }
        #endregion

        #region 绑定商品数据

        /// <summary>
        /// 绑定商品数据
        /// </summary>
        internal override void FillData(object o)
        {
            // The as cast yields null for any other type, and GetIssueCommodityData then returns a
            // table with columns but no rows.
            List<IssueCommodityQueryResultCollectionVO> resultList = o as List<IssueCommodityQueryResultCollectionVO>;
            // Rebuilds sql from the current text boxes before binding, so the new data is shown
            // under the current filter.
            this.CreateSql();
            this.dataTable = GetIssueCommodityData(resultList);
            this.BindingData("CommodityID");
        }
        #endregion

        #region 生成商品申购DataTable

        /// <summary>
        /// 生成商品申购DataTable
        /// </summary>
        private DataTable GetIssueCommodityData(List<IssueCommodityQueryResultCollectionVO> resultList)
        {
            DataTable dt = new DataTable("IssueCommodity");
            try
            {
                // Columns are created before the empty check, so even empty input yields a table
                // with its full schema.
                CreateDataTable(dt);
                if (resultList == null || resultList.Count == 0)
                {
                    return dt;
                }
                foreach (IssueCommodityQueryResultCollectionVO result in resultList)
                {
                    DataRow dr = dt.NewRow();
                    // Each value is written only when its column exists, so the table's column set
                    // decides which fields appear.
                    if (dt.Columns.Contains("TrustPlanID"))
                    {
                        dr["TrustPlanID"] = result.TrustPlanID;
                    }
                    if (dt.Columns.Contains("CommodityID"))
                    {
                        dr["CommodityID"] = result.CommodityID;
                    }
                    if (dt.Columns.Contains("CommodityName"))
                    {
                        // The name from the commodity collection wins when the code is one of its
                        // keys; otherwise the name carried in the result is used.
                        if (CommodityCollectionHandle.GetCommodityCollection() != null
                            && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(result.CommodityID))
                        {
                            dr["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[result.CommodityID].CommodityName;
                        }
                        else
                        {
                            dr["CommodityName"] = result.CommodityName;
                        }
                    }
                    if (dt.Columns.Contains("PurchasePrice"))
                    {
                        // The PurchasePrice column is filled from IssuePrice.
                        dr["PurchasePrice"] = result.IssuePrice;
                    }
                    if (dt.Columns.Contains("IssueQty"))
                    {
                        dr["IssueQty"] = result.IssueQty;
                    }
                    if (dt.Columns.Contains("MaxPurchaseQty"))
                    {
                        dr["MaxPurchaseQty"] = result.MaxPurchaseQty;
                    }
                    if (dt.Columns.Contains("MinPurchaseQty"))
                    {
                        dr["MinPurchaseQty"] = result.MinPurchaseQty;
                    }
                    if (dt.Columns.Contains("MinPurchaseChangeQty"))
                    {
                        dr["MinPurchaseChangeQty"] = result.MinPurchaseChangeQty;
                    }
                    if (dt.Columns.Contains("IssueStartDate"))
                    {
                        dr["IssueStartDate"] = result.IssueStartDate;
                    }
                    if (dt.Columns.Contains("IssueEndDate"))
                    {
                        dr["IssueEndDate"] = result.IssueEndDate;
                    }
                    if (dt.Columns.Contains("Operate"))
                    {
                        // A new bitmap is loaded from the skin folder and resized for every row.
                        dr["Operate"] = FormStyleConfig.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Purchase.png"));
                    }
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged, and the table is returned holding the rows
                // added before the failure.
                IssueMemoryData.GetInstance().IssueLogger.Error("商品申购数据集生成datatable出错：" + ex.Message);
            }
            return dt;
        }
        #endregion

        #region 根据条件查询
        internal override void DataQuery()
        {
            // The query itself runs through the main form's queryData object.
            issueTrade.queryData.IssueCommodityQuery();
        }
        #endregion
        #region DataGridView点击事件

        private void dgvIssueCommodityQuery_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Reacts only to data cells in the last column; header clicks have a row index of
                // -1 and are ignored.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0
                    && e.ColumnIndex == dgvIssueCommodityQuery.Columns.Count - 1)
                {
                    // Indexing the DataView follows the grid's displayed order after sorting or
                    // filtering, and .Row gives the underlying table row for the dialog. If
                    // DataSource is not a DataView, dv is null and the exception is caught and
                    // logged below.
                    DataView dv = this.dgvIssueCommodityQuery.DataSource as DataView;
                    DataRow dr = dv[e.RowIndex].Row;
                    IssurPurchaseApply purchaseApply = new IssurPurchaseApply(dr, issueTrade);
                    if (purchaseApply.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // After a confirmed purchase, the purchase order query window's
                        // LastFreshTime is set to DateTime.MinValue.
                        issueTrade.dataOperatorQueryWindows["IssuePurchaseOrderQuery"].LastFreshTime = DateTime.MinValue;
                    }
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("鼠标点击商品申购按钮出错：" + ex.Message);
            }
        }
        #region DataTable鼠标事件

        protected void dgv_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0
                   && e.RowIndex >= 0
                   && e.ColumnIndex == this.currentDgv.Columns.Count - 1)
            {
                // Returns early so the Arrow reset below does not override the hand cursor.
                this.Cursor = System.Windows.Forms.Cursors.Hand;
                return;
            }
            // Any other cell, headers included, restores the normal arrow.
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        protected void dgv_CellMouseMove(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
               e.ColumnIndex == this.currentDgv.Columns.Count - 1)
            {
                // Reasserts the hand cursor while the pointer moves inside the operate column; it
                // never resets the cursor elsewhere.
                this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        public void dgv_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
                e.ColumnIndex == this.currentDgv.Columns.Count - 1)
            {
                // Restores the arrow only when leaving a data cell of the last column.
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }
        #endregion
        #endregion
        #region 按钮事件

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Rebuilds sql from the text boxes before the refresh so that the refresh uses the new
            // filter.
            this.CreateSql();
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }
        #endregion
        #region 生成sql
        /// <summary>
        /// 生成sql
        /// </summary>
        private void CreateSql()
        {
            // Starts with "1=1" so every condition can be appended with " and ". Single quotes are
            // doubled: a code of A'1 gives "1=1 and CommodityID='A''1'".
            this.sql = "1=1";
            if (!string.IsNullOrEmpty(this.tbCommodityID.Text))
            {
                this.sql += string.Format(" and CommodityID='{0}'", this.tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(this.tbCommodityName.Text))
            {
                this.sql += string.Format(" and CommodityName='{0}'", this.tbCommodityName.Text.Replace("'", "''"));
            }
        }
        #endregion
        #region 更新列表
        /// <summary>
        /// 更新列表
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Does not call CreateSql, so it keeps the filter from the last search or reset and
            // ignores text typed since.
            BindingData("CommodityID");
        }
        #endregion
        #region 重置查询条件
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.tbCommodityID.Text = string.Empty;
            this.tbCommodityName.Text = string.Empty;
            // Sets sql directly to "1=1", the same result CreateSql gives for two empty boxes.
            this.sql = "1=1";
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }
        #endregion
    }
}

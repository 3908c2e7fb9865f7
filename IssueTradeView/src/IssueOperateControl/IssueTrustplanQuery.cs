/*
 * Shows the custody plans open for application in a grid, filters them locally by commodity code
 * or name, and opens the terms and application dialogs from the action column. The main form's
 * query object fetches a result list, FillData turns it into the shared dataTable through
 * GetIssueTrustplanData and binds it with the filter string that CreateSql builds from the text
 * boxes. Search and reset rewrite that filter string and then refresh. The cursor and click
 * handlers all treat the grid's last column as the action column, so the column setup must keep
 * Operate last.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using IssueTradeView.OperateDialogForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using SYSCommon.Library;

namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// Lists the custody plans open for application. Rows can be filtered by commodity code or
    /// name, and clicking the action cell starts an application.
    /// </summary>
    public class IssueTrustplanQuery : IssueDataQueryAbstract
    {
        public IssueTrustplanQuery(IssueTrade mainForm)
        {
            this.InitializeComponent();
            issueTrade = mainForm;
            // The cursor handlers read currentDgv, not dgvTrustplan, so this must be set before
            // the grid can raise mouse events.
            currentDgv = dgvTrustplan;
            nodeName = "IssueTrustplanQuery.ini";
            // Colours are applied before the column configuration and sizing steps below.
            SetColor();

            // This loads the column configuration that CreateDataTable later uses to decide which
            // columns exist, so it must run before any FillData.
            this.InitColumnInfo("IssueTrustplanQuery.ini", "IssueTrustplanQuery");
            DataGridViewCommon.SetDgvStyle(dgvTrustplan);
            // This runs after InitializeComponent so it scales the designer's sizes and positions,
            // not default ones.
            this.SetControlStyle();

            // Resource strings replace the designer's fixed label and button text.
            this.SetTextInfo();
        }
        /// <summary>
        /// Gives the control and both text boxes the shared colours, and styles search and reset as
        /// the select and refresh buttons.
        /// </summary>
        protected override void SetColor()
        {
            this.BackColor = SysColors.IssueDgvBackColor;

            ControlColorSet.SetColor(tbCommodityID);
            ControlColorSet.SetColor(tbCommodityName);

            btnSearch.ForeColor = SysColors.FormTopForColor;
            btnSearch.BackColor = SysColors.SelectButtonBackColor;
            btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;

            btnReset.ForeColor = SysColors.FormTopForColor;
            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }
        #region ""
        /// <summary>
        /// Each caption is read from the shared resource manager by key.
        /// </summary>
        private void SetTextInfo()
        {
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }
        #endregion

        protected override void SetControlStyle()
        {
            // Name is set to "IssueTrustplanQuery" in InitializeComponent, so controlStyleDic must
            // hold that key or the indexer throws.
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);

            // The ID label is centred in the filter panel, and each later control takes its Y from
            // the control before it. This must run after SetSubControlSize has scaled the heights.
            this.lbCommodityID.Location = new Point(this.lbCommodityID.Location.X, this.pnlFilter.Height / 2 - this.lbCommodityID.Height / 2);
            // With the designer sizes, a 30-pixel panel and a 17-pixel label, the line above gives
            // Y = 15 - 8 = 7, since integer division drops the half.
            this.lbCommodityName.Location = new Point(this.lbCommodityName.Location.X,
                 FormStyleConfig.CalculateY(this.lbCommodityID, this.lbCommodityName.Height));

            this.tbCommodityID.Location = new Point(this.tbCommodityID.Location.X,
                FormStyleConfig.CalculateY(this.lbCommodityID, this.tbCommodityID.Height));
            this.tbCommodityName.Location = new Point(this.tbCommodityName.Location.X,
                FormStyleConfig.CalculateY(this.lbCommodityName, this.tbCommodityName.Height));

            this.btnSearch.Location = new Point(this.btnSearch.Location.X,
                FormStyleConfig.CalculateY(this.tbCommodityName, this.btnSearch.Height));
            this.btnReset.Location = new Point(this.btnReset.Location.X,
                FormStyleConfig.CalculateY(this.btnSearch, this.btnReset.Height));
        }

        /// <summary>
        /// 数据组合成表格
        /// </summary>
        /// <param name="o"></param>
        internal override void FillData(object o)
        {
            // The as cast gives null for any other type, and GetIssueTrustplanData turns null into
            // an empty table, so a wrong payload clears the grid instead of throwing.
            List<IssueTrustplanQueryResultCollectionVO> resultList = o as List<IssueTrustplanQueryResultCollectionVO>;
            // The filter is rebuilt from the text boxes before binding, so fresh data from the
            // server is shown with whatever filter the user last typed.
            this.CreateSql();
            // The new table replaces the shared dataTable, which MemoryDataQuery rebinds later
            // without refetching.
            dataTable = GetIssueTrustplanData(resultList);
            // The same column name is passed here and in MemoryDataQuery.
            this.BindingData("TrustPlanID");
        }

        /// <summary>
        /// 生成Datatable
        /// </summary>
        /// <returns></returns>
        private DataTable GetIssueTrustplanData(List<IssueTrustplanQueryResultCollectionVO> resultList)
        {
            DataTable tmpTable = new DataTable("IssueTrustplan");
            try
            {
                // Columns are created before the empty check, so an empty or null result still
                // gives a table with the configured columns.
                this.CreateDataTable(tmpTable);

                //查询结果返回集为null时直接返回
                if (resultList == null || resultList.Count == 0)
                {
                    return tmpTable;
                }

                //循环结果返回集，生成DataTable
                DataRow dr;
                // Rows keep the order of the result list.
                foreach (IssueTrustplanQueryResultCollectionVO resultVo in resultList)
                {
                    dr = tmpTable.NewRow();
                    // Only columns that CreateDataTable defined from the column configuration are
                    // filled, so hiding a column in the ini file skips its value without error.
                    if (tmpTable.Columns.Contains("TrustPlanID"))
                    {
                        dr["TrustPlanID"] = resultVo.TrustPlanID;
                    }
                    if (tmpTable.Columns.Contains("CommodityID"))
                    {
                        dr["CommodityID"] = resultVo.CommodityID;
                    }
                    if (tmpTable.Columns.Contains("CommodityName"))
                    {
                        // Names come from the local commodity collection, not the query result.
                        // Commodities missing from it show "--", so a name filter never matches
                        // those rows.
                        if (CommodityCollectionHandle.GetCommodityCollection() != null &&
                                CommodityCollectionHandle.GetCommodityCollection().ContainsKey(resultVo.CommodityID))
                        {
                            // The commodity collection is fetched up to three times per row, once
                            // for each check and once for the read.
                            dr["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[resultVo.CommodityID].CommodityName;
                        }
                        else
                            dr["CommodityName"] = "--";
                    }
                    if (tmpTable.Columns.Contains("TrustStartDate"))
                    {
                        // Dates are stored as they arrive, with no formatting.
                        dr["TrustStartDate"] = resultVo.TrustStartDate;
                    }
                    if (tmpTable.Columns.Contains("TrustEndDate"))
                    {
                        dr["TrustEndDate"] = resultVo.TrustEndDate;
                    }
                    if (tmpTable.Columns.Contains("TrustFeeRate"))
                    {
                        // Rates arrive as fractions and are shown as percentages with two
                        // decimals, e.g. 0.0125 becomes "1.25%". The cell then holds text, not a
                        // number.
                        dr["TrustFeeRate"] = (resultVo.TrustFeeRate * 100).ToString("f2") + "%";
                    }
                    if (tmpTable.Columns.Contains("TrustPrice"))
                    {
                        dr["TrustPrice"] = resultVo.TrustPrice;
                    }
                    if (tmpTable.Columns.Contains("PurchaseRate"))
                    {
                        // Same percentage format as the fee rate, e.g. 0.05 becomes "5.00%".
                        dr["PurchaseRate"] = (resultVo.PurchaseRate * 100).ToString("f2") + "%";
                    }
                    if (tmpTable.Columns.Contains("OverdueFeeRate"))
                    {
                        // Overdue fee rate uses the same fraction to percentage conversion.
                        dr["OverdueFeeRate"] = (resultVo.OverdueFeeRate * 100).ToString("f2") + "%";
                    }
                    if (tmpTable.Columns.Contains("OverdueFeeDate"))
                    {
                        dr["OverdueFeeDate"] = resultVo.OverdueFeeDate;
                    }
                    if (tmpTable.Columns.Contains("Operate"))
                    {
                        // The apply icon is loaded from the current skin folder for every row. If
                        // the file is missing, the exception ends the loop and the catch below
                        // keeps only the rows added so far.
                        dr["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Apply.png"));
                    }
                    // A row is added only after all its cells are set, so an exception partway
                    // through a row leaves that row out.
                    tmpTable.Rows.Add(dr);
                }
            }
            catch (System.Exception err)
            {
                // Errors are logged and not rethrown, so the caller always gets a table, possibly
                // empty or partial.
                IssueMemoryData.GetInstance().IssueLogger.Error("可申请托管计划查询出错,返回集生成DataTable异常：" + err.Message);
            }

            // The table returned here holds every row added before any exception.
            return tmpTable;
        }

        internal override void DataQuery()
        {
            // This asks the main form's query object for fresh data; it returns nothing and does
            // not touch the grid itself.
            issueTrade.queryData.IssueTrustplanQuery();
        }

        private void dgvTrustplan_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only the last grid column acts as the apply button; the Operate column must stay
                // last in the column setup, or clicks on other cells would open the dialogs.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == this.dgvTrustplan.Columns.Count - 1)
                {
                    // Indexing the DataView and not the table means the row index follows the
                    // current filter and sort. If the grid is not bound to a DataView, dv is null
                    // and the exception is logged by the catch below.
                    DataView dv = this.dgvTrustplan.DataSource as DataView;
                    DataRow theRow = dv[e.RowIndex].Row;

                    IssueTrustplanPromises issueTrustplanPromises = new IssueTrustplanPromises();
                    // The application form opens only after the terms dialog returns OK; any other
                    // result ends the click with nothing applied.
                    if (DialogResult.OK == issueTrustplanPromises.ShowDialog())
                    {
                        // The application dialog gets the whole data row and the main form.
                        IssueTrustApply issueTrustApply = new IssueTrustApply(theRow, issueTrade);
                        issueTrustApply.BringToFront();
                        issueTrustApply.ShowDialog();
                    }
                }
            }
            catch (System.Exception err)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("点击申请托管计划按钮出错：" + err.Message);
            }
        }

        #region "DataGridView Mouse Event"
        protected void dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor marks only cells in the action column, and the header row is
            // excluded because its RowIndex is -1.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == currentDgv.Columns.Count - 1)
            {
                // Cells outside the action column, and the header row, reset the cursor to the
                // arrow.
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Repeats the hand cursor on move, because Enter alone may be missed once the cursor has
        /// been changed elsewhere.
        /// </summary>
        protected void dgv_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == currentDgv.Columns.Count - 1)
            {
                this.Cursor = Cursors.Hand;
            }
        }

        public void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving any other cell leaves the cursor alone, because Enter on the next cell sets
            // it.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == currentDgv.Columns.Count - 1)
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        #endregion

        /// <summary>
        /// The filter is rebuilt before the refresh call, so the refresh uses the text now in the
        /// boxes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.CreateSql();
            // The refresh is given the configured refresh time.
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }

        #region "本地查询"
        /// <summary>
        /// 生成查询条件语句
        /// </summary>
        private void CreateSql()
        {
            // "1=1" lets every condition be appended with " and", and with both boxes empty it
            // matches all rows.
            sql = "1=1";
            // Only empty text is skipped, so a box holding only spaces still adds a condition that
            // matches only a code of spaces.
            if (!string.IsNullOrEmpty(this.tbCommodityID.Text))
            {
                // Single quotes are doubled so the text stays one literal in the row filter, e.g.
                // O'Neil becomes 'O''Neil'. The match is exact, not partial.
                sql += string.Format(" and CommodityID='{0}'", this.tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(this.tbCommodityName.Text))
            {
                // With code A1 and name X, the filter becomes "1=1 and CommodityID='A1' and
                // CommodityName='X'", so both must match.
                sql += string.Format(" and CommodityName='{0}'", this.tbCommodityName.Text.Replace("'", "''"));
            }
        }

        /// <summary>
        /// 内存数据查询
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Rebinds the data already held in memory without a new server query, so only the
            // filter changes.
            this.BindingData("TrustPlanID");
        }
        #endregion

        #region "重置"
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Both boxes are cleared so the next FillData, which rebuilds the filter from them,
            // also shows all rows.
            this.tbCommodityID.Text = string.Empty;
            this.tbCommodityName.Text = string.Empty;
            // Setting the filter directly gives the same result as CreateSql with both boxes
            // empty.
            this.sql = "1=1";
            // Refreshes with the same configured time as the search button.
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }
        #endregion

        #region 控件样式

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filter panel and grid. Adding the grid before the panel lets the Top-docked
        /// panel claim its strip first, so the Fill-docked grid takes only the space below it. The
        /// grid is read-only with single full-row selection, and its four cell mouse events are
        /// wired to the click and cursor handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssueTrustplanQuery));
            this.dgvTrustplan = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnSearch = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.tbCommodityName = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.tbCommodityID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustplan)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTrustplan
            // 
            this.dgvTrustplan.AllowUserToAddRows = false;
            this.dgvTrustplan.AllowUserToDeleteRows = false;
            this.dgvTrustplan.AllowUserToOrderColumns = true;
            this.dgvTrustplan.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTrustplan.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTrustplan.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvTrustplan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTrustplan.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvTrustplan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTrustplan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTrustplan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrustplan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrustplan.EnableHeadersVisualStyles = false;
            this.dgvTrustplan.IsScrollHVisible = true;
            this.dgvTrustplan.Location = new System.Drawing.Point(0, 30);
            this.dgvTrustplan.MultiSelect = false;
            this.dgvTrustplan.Name = "dgvTrustplan";
            this.dgvTrustplan.ReadOnly = true;
            this.dgvTrustplan.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvTrustplan.RowHeadersVisible = false;
            this.dgvTrustplan.RowHeadersWidth = 23;
            this.dgvTrustplan.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTrustplan.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTrustplan.RowTemplate.Height = 23;
            this.dgvTrustplan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTrustplan.Size = new System.Drawing.Size(657, 228);
            this.dgvTrustplan.TabIndex = 5;
            this.dgvTrustplan.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTrustplan_CellMouseClick);
            this.dgvTrustplan.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseEnter);
            this.dgvTrustplan.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseLeave);
            this.dgvTrustplan.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseMove);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Controls.Add(this.tbCommodityName);
            this.pnlFilter.Controls.Add(this.tbCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(657, 30);
            this.pnlFilter.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Angle = 0;
            this.btnReset.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReset.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnReset.BrushColorTop = System.Drawing.Color.Blue;
            this.btnReset.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnReset.FilletRadius = 2;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.IsSpecialBackColor = false;
            this.btnReset.Location = new System.Drawing.Point(467, 5);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnReset.TabIndex = 137;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Angle = 0;
            this.btnSearch.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSearch.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSearch.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.FilletRadius = 2;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.IsSpecialBackColor = false;
            this.btnSearch.Location = new System.Drawing.Point(391, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(56, 21);
            this.btnSearch.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnSearch.TabIndex = 36;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tbCommodityName
            // 
            this.tbCommodityName.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityName.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Any;
            this.tbCommodityName.Location = new System.Drawing.Point(265, 7);
            this.tbCommodityName.Name = "tbCommodityName";
            this.tbCommodityName.Size = new System.Drawing.Size(120, 23);
            this.tbCommodityName.TabIndex = 35;
            // 
            // tbCommodityID
            // 
            this.tbCommodityID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Any;
            this.tbCommodityID.Location = new System.Drawing.Point(71, 7);
            this.tbCommodityID.Name = "tbCommodityID";
            this.tbCommodityID.Size = new System.Drawing.Size(120, 23);
            this.tbCommodityID.TabIndex = 34;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(197, 9);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityName.TabIndex = 32;
            this.lbCommodityName.Text = "商品名称";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(8, 9);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityID.TabIndex = 33;
            this.lbCommodityID.Text = "商品代码";
            // 
            // IssueTrustplanQuery
            // 
            this.Controls.Add(this.dgvTrustplan);
            this.Controls.Add(this.pnlFilter);
            this.Name = "IssueTrustplanQuery";
            this.Size = new System.Drawing.Size(657, 258);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustplan)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components;

        /// <summary>
        /// All four cell mouse handlers treat the last column of this grid as the action column.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvTrustplan;
        private Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSearch;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityID;
        private Label lbCommodityName;
        private Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
    }
}

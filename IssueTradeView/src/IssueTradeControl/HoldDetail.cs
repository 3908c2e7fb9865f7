/*
 * Shows a filterable grid of hold details with a totals row. InitFilter fills the commodity ID and
 * name combos from the local commodity collection. DataQuery and TryDataQuery pass the request to
 * the main form's queryData, and FillData receives the resulting list. FillData turns the list
 * into a table, stores it in the dataSet field, sorts and filters it, adds a totals row and binds
 * it to dgvHoldDetail. Later filter changes and resets re-filter that stored dataSet locally, so
 * they only show data once FillData has run at least once.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using IssueTradeView.Library;
using IssueService;
using IssueTradeView.Handle;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 持仓明细
    /// </summary>
    public class HoldDetail : DataQueryAbstract
    {
        #region --构造函数--
        /// <summary>
        /// The main form is stored because DataQuery and TryDataQuery reach the server through its
        /// queryData.
        /// </summary>
        public HoldDetail(IssueTrade mainForm)
        {
            // InitializeComponent must run first, because every call below uses controls that only
            // exist once it has run.
            InitializeComponent();
            this.issueTrade = mainForm;
            InitForm(dgvHoldDetail);
            this.nodeName = "HoldDetail";
            InitColumnInfo("HoldDetail.ini", "HoldDetail");
            InitContextMenuStrip(contextMenuStripHoldDetail);
            // The captions are set in code after the designer's defaults, so the resource strings
            // replace the Chinese designer text.
            SetTextInfo();
            SetFont();
        }

        private void SetFont()
        {
            // The chained assignment gives all three filter combos the same font object.
            this.cboCommodityID.Font = cboCommodityName.Font = this.cboBuySell.Font = FormStyleConfig.FirmFont;
        }

        /// <summary>
        /// These colours replace the designer colours at run time. The reset button's ForeColor is
        /// not set here, so it keeps the designer's white.
        /// </summary>
        protected override void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            IssueTradeView.Handle.ControlColorSet.SetColor(this.cboBuySell);
            IssueTradeView.Handle.ControlColorSet.SetColor(this.cboCommodityID);
            IssueTradeView.Handle.ControlColorSet.SetColor(this.cboCommodityName);
            this.btnRefresh.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnRefresh.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }

        private void SetTextInfo()
        {
            // Each lookup goes through the shared IssueMemoryData instance. The buy/sell label
            // gets its text even though the designer hides it.
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.lbBuySell.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbBuySellQuery");
            this.btnRefresh.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            //字体大小
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[Name], FormStyleConfig.queryFontScaleX);

            // The label is centred vertically in the filter panel, and the other controls are
            // placed relative to it. With a panel height of 28 and a label height of 12 the
            // label's Y is 14 - 6 = 8.
            lbCommodityID.Location = new System.Drawing.Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            // Each control's Y comes from CalculateY using the label that was just centred, so
            // every control in the filter row follows the label's position.
            cboCommodityID.Location = new System.Drawing.Point(cboCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            cboCommodityName.Location = new System.Drawing.Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            cboBuySell.Location = new System.Drawing.Point(cboBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboBuySell.Height));
            btnRefresh.Location = new System.Drawing.Point(btnRefresh.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRefresh.Height));
            lbCommodityName.Location = new System.Drawing.Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            lbBuySell.Location = new System.Drawing.Point(lbBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbBuySell.Height));
            btnReset.Location = new System.Drawing.Point(btnReset.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnReset.Height));
            // The reset button takes its corner radius from the IssueTrade style entry, not from
            // this panel's own entry.
            this.btnReset.FilletRadius = FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;

        }
        #endregion

        /// <summary>
        /// 初始化商品代码查询条件
        /// </summary>
        public override void InitFilter()
        {
            // Clearing first means a second InitFilter call rebuilds the lists instead of
            // appending duplicates.
            this.cboCommodityID.Items.Clear();
            this.cboCommodityName.Items.Clear();
            this.cboBuySell.Items.Clear();

            // The 全部 entry is added to every combo before any data, which gives index 0 its
            // meaning of "no filter" in FillData and in the change handler.
            this.cboCommodityID.Items.Add(ResourceFields.SelectAll);
            this.cboCommodityName.Items.Add(ResourceFields.SelectAll);
            this.cboBuySell.Items.Add(ResourceFields.SelectAll);

            try
            {
                // Only commodities with status 0 are listed, and ID and name are added in one pass
                // so both lists stay index-aligned. If reading the collection throws, both lists
                // keep only the 全部 entry.
                foreach (KeyValuePair<string, CommodityResultCollectionVO> item in CommodityCollectionHandle.GetCommodityCollection())
                {
                    if (item.Value.CommodityStatus == 0)
                    {
                        this.cboCommodityID.Items.Add(item.Value.CommodityID);
                        this.cboCommodityName.Items.Add(item.Value.CommodityName.ToString());
                    }
                }
            }
            catch (System.Exception)
            {

            }
            // BuySell entries 1 and 2 follow the 全部 entry, so index 0 always means no buy/sell
            // filter.
            this.cboBuySell.Items.AddRange(new string[] { ResourceFields.BuySell[1], ResourceFields.BuySell[2] });
            // Setting an index raises the shared SelectedIndexChanged handler. That handler
            // re-filters the stored dataSet if one exists and keeps the ID and name combos on the
            // same index.
            cboCommodityID.SelectedIndex = 0;
            cboCommodityName.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        internal override void FillData(object o)
        {
            // The argument must be a List of HoldDetailResultCollectionVO or the cast throws. A
            // null argument casts to null, which GetHoldDeatilDataSet turns into an empty table.
            List<HoldDetailResultCollectionVO> holdDetailInfoList = (List<HoldDetailResultCollectionVO>)o;

            // The always-true 1=1 is a base that the optional conditions are appended to, so no
            // case needs a special first condition. The buy/sell combo adds no condition here.
            string filter = string.Format("1=1");
            // Index 0 is 全部 and adds no condition; any higher index filters on the shown text.
            if (cboCommodityID.SelectedIndex > 0)
            {
                filter += "and CommodityID='" + cboCommodityID.Text.ToString()
                   + "'";
            }
            if (cboCommodityName.SelectedIndex > 0)
            {
                filter += "and CommodityName='" + cboCommodityName.Text.ToString()
                   + "'";
            }

            // The dataset is rebuilt from the list passed in on every call and kept in the field,
            // so later filter changes work on this copy without querying the server.
            dataSet = GetHoldDeatilDataSet(holdDetailInfoList);
            if (dataSet != null)
            {
                // Rows are ordered newest holding time first, and the totals row is added to the
                // view before it is bound.
                DataView dataView = new DataView(DataGridViewCommon.DataTableSort(dataSet.Tables["HoldDetailTable"], filter, "HoldTime", "Desc"));
                // The totals row is added to the view before it is bound, so the grid shows the
                // detail rows and the totals row together.
                AddTotalRows(dataView);
                this.dgvHoldDetail.DataSource = dataView;
            }
        }

        /// <summary>
        /// 获取持仓明细数据集
        /// </summary>
        DataSet GetHoldDeatilDataSet(List<HoldDetailResultCollectionVO> holdDeatilInfoList)
        {
            // A dataset holding the empty table is always returned, also for a null or empty list
            // or when building fails; rows added before a failure are kept.
            DataSet dataSet = new DataSet();
            try
            {
                // CreateDataTable decides which columns exist. Each row write below checks that
                // column first.
                DataTable dataTable = new DataTable("HoldDetailTable");
                CreateDataTable(dataTable);
                dataSet.Tables.Add(dataTable);

                // A null or empty list returns the dataset with its empty table, so FillData still
                // binds an empty grid instead of keeping old rows.
                if (null == holdDeatilInfoList || holdDeatilInfoList.Count <= 0)
                {
                    return dataSet;
                }
                // Rows are added in list order. Ordering by holding time happens later, in
                // DataTableSort.
                for (int i = 0; i < holdDeatilInfoList.Count; i++)
                {
                    HoldDetailResultCollectionVO holdDeatilResultCollectionVO = holdDeatilInfoList[i];
                    DataRow dataRow = dataTable.NewRow();
                    // Each value is written only if CreateDataTable made that column.
                    if (dataTable.Columns.Contains("HoldNo"))
                    {
                        dataRow["HoldNo"] = holdDeatilResultCollectionVO.HoldNo;
                    }

                    if (dataTable.Columns.Contains("CommodityID"))
                    {
                        dataRow["CommodityID"] = holdDeatilResultCollectionVO.CommodityID;
                    }
                    if (dataTable.Columns.Contains("CommodityName"))
                    {
                        // The display name comes from the local commodity collection; a commodity
                        // missing from it shows "--".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(holdDeatilResultCollectionVO.CommodityID))
                        {
                            dataRow["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[holdDeatilResultCollectionVO.CommodityID].CommodityName;
                        }
                        else
                        {
                            dataRow["CommodityName"] = "--";
                        }
                        
                    }


                    if (dataTable.Columns.Contains("HoldPrice"))
                    {
                        // The HoldPrice column is filled from the VO's Price property; the names
                        // differ.
                        dataRow["HoldPrice"] = holdDeatilResultCollectionVO.Price;
                    }
                    if (dataTable.Columns.Contains("OpenQty"))
                    {
                        dataRow["OpenQty"] = holdDeatilResultCollectionVO.OpenQty;
                    }
                    if (dataTable.Columns.Contains("HoldQty"))
                    {
                        dataRow["HoldQty"] = holdDeatilResultCollectionVO.HoldQty;
                    }
                    if (dataTable.Columns.Contains("DlvrQty"))
                    {
                        dataRow["DlvrQty"] = holdDeatilResultCollectionVO.DlvrQty;
                    }
                    if (dataTable.Columns.Contains("HoldFunds"))
                    {
                        dataRow["HoldFunds"] = holdDeatilResultCollectionVO.HoldFunds;
                    }
                    if (dataTable.Columns.Contains("HoldTime"))
                    {
                        dataRow["HoldTime"] = holdDeatilResultCollectionVO.HoldTime;
                    }
                    // A row must be added to the table before the loop moves on, or its values are
                    // discarded.
                    dataTable.Rows.Add(dataRow);
                }
                return dataSet;
            }
            catch (Exception)
            {
                // A failure part way through returns the rows added so far, so the grid can show a
                // partial table without an error.
                return dataSet;
            }
        }

        /// <summary>
        /// 在dataview中增加合计行
        /// </summary>
        protected override void AddTotalRows(DataView dataView)
        {
            // Any totals row left from an earlier pass is removed first, so repeated calls never
            // stack a second one. It is usually last, so the last row is checked first and the
            // full scan runs only otherwise.
            int e = dataView.Count - 1;
            //从明细区移除总计行中显示的记录

            if (dataView.Count > 1 && dataView[e].Row["CommodityID"].ToString() ==
                IssueTradeView.Library.ResourceFields.Totalize)
            {
                // DataView.Delete throws unless AllowDelete is true, so it is switched on just
                // before each delete.
                dataView.AllowDelete = true;
                dataView.Delete(e);
            }
            else
            {
                // The scan compares CommodityID with the Totalize marker, which only the totals
                // row carries in that column.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == IssueTradeView.Library.ResourceFields.Totalize)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            //在数据表尾部增加一行，统计数量信息
            if (dataView.Count > 1)
            {
                // AddNew on a DataView requires AllowNew, so it is enabled before the sums are
                // built. The totals row is only added when at least two rows remain; a single
                // detail row gets no totals row.
                dataView.AllowNew = true;
                // Quantities are summed as long values and funds as a double. For example, OpenQty
                // values 10, 20 and 5 give 35 in the totals row.
                long openQty = 0;
                long holdQty = 0;
                long dlvrQty = 0;
                Double holdFunds = 0;
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Each row must hold a parseable number in these four columns, or the parse
                    // throws.
                    openQty = openQty + long.Parse(dataView[i].Row["OpenQty"].ToString());
                    holdQty = holdQty + long.Parse(dataView[i].Row["HoldQty"].ToString());
                    dlvrQty = dlvrQty + long.Parse(dataView[i].Row["DlvrQty"].ToString());
                    holdFunds = holdFunds + double.Parse(dataView[i].Row["HoldFunds"].ToString());
                }

                // The new row is created only after the loop, so it is not part of its own sums.
                DataRowView rowView = dataView.AddNew();
                rowView["CommodityID"] = IssueTradeView.Library.ResourceFields.Totalize;
                // Count already includes the new row, hence the minus one: three detail rows give
                // Count 4 and the label 共3条.
                rowView["CommodityName"] = "共" + (dataView.Count - 1)+"条";
                // Only the three quantity columns and HoldFunds get totals. Price and time are
                // left empty in the totals row.
                rowView["OpenQty"] = openQty;
                rowView["HoldQty"] = holdQty;
                rowView["DlvrQty"] = dlvrQty;
                rowView["HoldFunds"] = holdFunds;
            }
        }

        /// <summary>
        /// 筛选条件更改事件
        /// </summary>
        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is shared by all three filter combos. The commodity ID and name lists
            // are filled in the same order, with 全部 at index 0 in both, so copying the index keeps
            // them showing the same commodity. The copy raises this event once more on the other
            // combo, which sets the same index back and so fires nothing further.
            ComboBox comboBox = sender as ComboBox;
            // The handler identifies which combo raised it by its control Name, so the designer
            // names must stay as written here.
            string tagName = comboBox.Name;
            if ("cboCommodityID".Equals(tagName))
            { this.cboCommodityName.SelectedIndex = comboBox.SelectedIndex; }
            else if ("cboCommodityName".Equals(tagName))
            { this.cboCommodityID.SelectedIndex = comboBox.SelectedIndex; }

            // This builds the same conditions as FillData, plus the buy/sell condition on
            // BuySellText.
            string filter = string.Format("1=1");
            if (cboCommodityID.SelectedIndex > 0)
            {
                filter += "and CommodityID='" + cboCommodityID.Text.ToString()
                   + "'";
            }
            if (cboCommodityName.SelectedIndex > 0)
            {
                filter += "and CommodityName='" + cboCommodityName.Text.ToString()
                   + "'";
            }
            if (cboBuySell.SelectedIndex > 0)
            {
                filter += "and BuySellText='" + cboBuySell.Text.ToString()
                   + "'";
            }
            if (dataSet != null)
            {
                // The view is rebuilt from the stored dataSet, not from the view currently bound.
                // This gives a fresh table without the old totals row.
                DataTable dataTable = DataGridViewCommon.DataTableSort(dataSet.Tables["HoldDetailTable"], filter, "HoldTime", "Desc");
                if (dataTable != null)
                {
                    // AddTotalRows below edits this same DefaultView after binding, so the grid
                    // picks up the totals row through its data source.
                    this.dgvHoldDetail.DataSource = dataTable.DefaultView;
                }
                AddTotalRows(dataTable.DefaultView);
            }
        }/// <summary>
        /// 提供给子类数据源查询
        /// </summary>
        internal override void DataQuery()
        {
            // The query goes through the main form; the result is expected back through FillData.
            this.issueTrade.queryData.HoldDetailQuery();
        }

        /// <summary>
        /// This is a separate entry point that calls the main form's TryHoldDetailQuery instead of
        /// HoldDetailQuery. The result is handled by the main form's queryData.
        /// </summary>
        internal override void TryDataQuery()
        {
            this.issueTrade.queryData.TryHoldDetailQuery();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh goes through RefreshData with the configured button refresh time.
            RefreshData(Config.ButtonRefreshTime, false);
        }


        /// <summary>
        /// 排序
        /// </summary>
        private void dgvHoldDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only columns set to programmatic sort mode respond to a header click; others keep
            // their current order.
            if (dgvHoldDetail.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
                SortData(e.ColumnIndex);
        }

        /// <summary>
        /// Reset clears the filters locally and does not query the server. The grid is re-filtered
        /// from the stored dataSet by the change events these assignments raise.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Through the shared change handler this also moves the name combo back to index 0.
            cboCommodityID.SelectedIndex = 0;
            // The buy/sell combo is reset as well, even though the designer hides it, so its
            // condition never stays active.
            cboBuySell.SelectedIndex = 0;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The context menu strip was created with this components container, so disposing the
            // container also releases the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HoldDetail));
            this.dgvHoldDetail = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.contextMenuStripHoldDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbBuySell = new System.Windows.Forms.Label();
            this.cboBuySell = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.cboCommodityID = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.btnRefresh = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetail)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvHoldDetail
            // 
            this.dgvHoldDetail.AllowUserToAddRows = false;
            this.dgvHoldDetail.AllowUserToDeleteRows = false;
            this.dgvHoldDetail.AllowUserToOrderColumns = true;
            this.dgvHoldDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvHoldDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHoldDetail.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvHoldDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHoldDetail.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvHoldDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvHoldDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvHoldDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHoldDetail.ContextMenuStrip = this.contextMenuStripHoldDetail;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHoldDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHoldDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldDetail.EnableHeadersVisualStyles = false;
            this.dgvHoldDetail.IsScrollHVisible = true;
            this.dgvHoldDetail.Location = new System.Drawing.Point(0, 28);
            this.dgvHoldDetail.MultiSelect = false;
            this.dgvHoldDetail.Name = "dgvHoldDetail";
            this.dgvHoldDetail.ReadOnly = true;
            this.dgvHoldDetail.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvHoldDetail.RowHeadersVisible = false;
            this.dgvHoldDetail.RowHeadersWidth = 23;
            this.dgvHoldDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHoldDetail.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvHoldDetail.RowTemplate.Height = 23;
            this.dgvHoldDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoldDetail.Size = new System.Drawing.Size(1013, 514);
            this.dgvHoldDetail.TabIndex = 10;
            this.dgvHoldDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetail_ColumnHeaderMouseClick);
            // 
            // contextMenuStripHoldDetail
            // 
            this.contextMenuStripHoldDetail.Name = "contextMenuStripHoldDetail";
            this.contextMenuStripHoldDetail.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.cboCommodityName);
            this.pnlFilter.Controls.Add(this.lbBuySell);
            this.pnlFilter.Controls.Add(this.cboBuySell);
            this.pnlFilter.Controls.Add(this.cboCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(1013, 28);
            this.pnlFilter.TabIndex = 8;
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
            this.btnReset.Location = new System.Drawing.Point(586, 1);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnReset.TabIndex = 140;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(188, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityName.TabIndex = 37;
            this.lbCommodityName.Text = "商品名称";
            // 
            // cboCommodityName
            // 
            this.cboCommodityName.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboCommodityName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboCommodityName.FormattingEnabled = true;
            this.cboCommodityName.IntegralHeight = false;
            this.cboCommodityName.IsDefineItemForeColor = false;
            this.cboCommodityName.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodityName.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodityName.Location = new System.Drawing.Point(245, 4);
            this.cboCommodityName.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.PaddingLeft = 3;
            this.cboCommodityName.PadValue = 0;
            this.cboCommodityName.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityName.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodityName.TabIndex = 38;
            this.cboCommodityName.TextPadValue = 3;
            this.cboCommodityName.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // lbBuySell
            // 
            this.lbBuySell.AutoSize = true;
            this.lbBuySell.Location = new System.Drawing.Point(371, 8);
            this.lbBuySell.Name = "lbBuySell";
            this.lbBuySell.Size = new System.Drawing.Size(35, 12);
            this.lbBuySell.TabIndex = 10;
            this.lbBuySell.Text = "买/卖";
            this.lbBuySell.Visible = false;
            // 
            // cboBuySell
            // 
            this.cboBuySell.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboBuySell.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.IntegralHeight = false;
            this.cboBuySell.IsDefineItemForeColor = false;
            this.cboBuySell.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboBuySell.ItemForeColor = System.Drawing.Color.White;
            this.cboBuySell.Location = new System.Drawing.Point(411, 4);
            this.cboBuySell.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.PaddingLeft = 3;
            this.cboBuySell.PadValue = 0;
            this.cboBuySell.Size = new System.Drawing.Size(86, 22);
            this.cboBuySell.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboBuySell.TabIndex = 9;
            this.cboBuySell.TextPadValue = 3;
            this.cboBuySell.Visible = false;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // cboCommodityID
            // 
            this.cboCommodityID.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboCommodityID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboCommodityID.FormattingEnabled = true;
            this.cboCommodityID.IntegralHeight = false;
            this.cboCommodityID.IsDefineItemForeColor = false;
            this.cboCommodityID.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodityID.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodityID.Location = new System.Drawing.Point(62, 4);
            this.cboCommodityID.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityID.Name = "cboCommodityID";
            this.cboCommodityID.PaddingLeft = 3;
            this.cboCommodityID.PadValue = 0;
            this.cboCommodityID.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityID.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodityID.TabIndex = 8;
            this.cboCommodityID.TextPadValue = 3;
            this.cboCommodityID.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(3, 8);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityID.TabIndex = 7;
            this.lbCommodityID.Text = "商品代码";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Angle = 0;
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefresh.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnRefresh.BrushColorTop = System.Drawing.Color.Blue;
            this.btnRefresh.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.FilletRadius = 2;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.IsSpecialBackColor = false;
            this.btnRefresh.Location = new System.Drawing.Point(512, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(56, 19);
            this.btnRefresh.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "查询";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // HoldDetail
            // 
            this.Controls.Add(this.dgvHoldDetail);
            this.Controls.Add(this.pnlFilter);
            this.Name = "HoldDetail";
            this.Size = new System.Drawing.Size(1013, 542);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetail)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region --成员变量--
        /// <summary>
        /// This is the container created in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid whose DataSource is replaced by a DataView on each fill or filter change. Its
        /// header clicks sort only columns set to programmatic sort mode.
        /// </summary>
        MyDataGridView dgvHoldDetail;
        System.Windows.Forms.Panel pnlFilter;
        OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRefresh;
        /// <summary>
        /// Index-aligned with cboCommodityName. Both get 全部 at index 0 and then the same
        /// commodities in the same order, which lets the change handler copy indexes between them.
        /// </summary>
        OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityID;
        System.Windows.Forms.Label lbCommodityID;
        System.Windows.Forms.Label lbBuySell;//买/卖
        /// <summary>
        /// Gets 全部 plus two BuySell entries in InitFilter, but the designer sets it invisible.
        /// </summary>
        OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboBuySell;//买/卖
        System.Windows.Forms.ContextMenuStrip contextMenuStripHoldDetail;
        System.Windows.Forms.Label lbCommodityName;
        /// <summary>
        /// Mirrors cboCommodityID by index and filters on the CommodityName column, which is filled
        /// from the local commodity collection or with "--".
        /// </summary>
        OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        /// <summary>
        /// Its corner radius comes from the IssueTrade style entry in SetControlStyle, which
        /// replaces the designer value of 2.
        /// </summary>
        OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
        #endregion
    }
}

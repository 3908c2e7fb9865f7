/*
 * Shows the reissue commodity list in a grid, with a filter bar of commodity ID and name boxes
 * plus search and reset buttons. The constructor builds the controls and hands the grid and node
 * key to the IssueDataQueryAbstract base, then applies colors, columns, layout and label text.
 * DataQuery asks issueTrade.queryData for data. FillData takes the result list, rebuilds the
 * filter in the shared sql field, turns the list into a DataTable and binds it by CommodityID. The
 * buttons only rewrite sql and call ButtonRefreshData, and MemoryDataQuery rebinds without a new
 * request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService;
using IssueTradeView.Library;
using SYSCommon.Library;

namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// 扩缩股商品查询
    /// </summary>
    public class ReissueCommodityQuery : IssueDataQueryAbstract
    {
        public ReissueCommodityQuery(IssueTrade mainForm)
        {
            // InitializeComponent must run first. Every later step touches the controls it
            // creates, and SetControlStyle looks up FormStyleConfig.controlStyleDic by this.Name,
            // which InitializeComponent sets.
            InitializeComponent();
            this.issueTrade = mainForm;
            this.currentDgv = this.dgvReissueCommodityQuery;
            this.nodeName = Constant.REISSUE_COMMODITYQUERY_KEY;
            this.SetColor();
            IssueTradeView.Handle.DataGridViewCommon.SetDgvStyle(this.dgvReissueCommodityQuery);
            this.InitColumnInfo(Constant.REISSUE_COMMODITYQUERY_NAME, Constant.REISSUE_COMMODITYQUERY_KEY);
            this.SetControlStyle();
            this.SetTextInfo();
        }

        protected override void SetColor()
        {
            this.BackColor = SysColors.IssueDgvBackColor;
            this.ForeColor = SysColors.ForeColor;
            IssueTradeView.Handle.ControlColorSet.SetColor(this.tbCommodityID);
            IssueTradeView.Handle.ControlColorSet.SetColor(this.tbCommodityName);
            this.btnSearch.ForeColor = SysColors.ButtonForeColor;
            this.btnSearch.BackColor = SysColors.SelectButtonBackColor;
            this.btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            this.btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            this.btnReset.ForeColor = SysColors.ButtonForeColor;
            this.btnReset.BackColor = SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }

        private void SetTextInfo()
        {
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            // The ID label is centred vertically in the filter panel; e.g. a 28-pixel panel and a
            // 12-pixel label give Y = 14 - 6 = 8. Each later call passes CalculateY the control
            // positioned on the line before as its reference, so these lines depend on running in
            // this order.
            this.lbCommodityID.Location = new Point(this.lbCommodityID.Location.X, this.pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            this.lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            this.tbCommodityID.Location = new Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            this.tbCommodityName.Location = new Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));
            this.btnSearch.Location = new Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            this.btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnReset.Height));
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        internal override void FillData(object o)
        {
            // The as cast yields null for anything other than this list type, and
            // GetReissueCommodityData then returns a table with columns but no rows.
            List<ReissueCommodityQueryResultCollectionVO> resultList = o as List<ReissueCommodityQueryResultCollectionVO>;
            // The filter is rebuilt from the current text boxes first, so sql reflects what the
            // boxes hold when the new table is bound.
            this.CreateSql();
            this.dataTable = this.GetReissueCommodityData(resultList);
            this.BindingData("CommodityID");
        }

        private DataTable GetReissueCommodityData(List<ReissueCommodityQueryResultCollectionVO> resultList)
        {
            DataTable resultDataTable = new DataTable("ReissueCommodity");
            // Columns come from CreateDataTable, and rows are filled only through SetCell, so a
            // value whose column that method did not add is dropped rather than raising an error.
            this.CreateDataTable(resultDataTable);
            if (resultList == null)
            {
                return resultDataTable;
            }
            foreach (ReissueCommodityQueryResultCollectionVO result in resultList)
            {
                DataRow dr = resultDataTable.NewRow();
                SetCell(dr, "IssuePlanID", result.IssuePlanID);
                SetCell(dr, "CommodityID", result.CommodityID);
                SetCell(dr, "CommodityName", result.CommodityName);
                SetCell(dr, "IssuePrice", result.IssuePrice);
                SetCell(dr, "IssueQty", result.IssueQty);
                SetCell(dr, "MaxPurchaseQty", result.MaxPurchaseQty);
                SetCell(dr, "MinPurchaseQty", result.MinPurchaseQty);
                SetCell(dr, "MinPurchaseChangeQty", result.MinPurchaseChangeQty);
                SetCell(dr, "IssueStartDate", result.IssueStartDate);
                SetCell(dr, "IssueEndDate", result.IssueEndDate);
                resultDataTable.Rows.Add(dr);
            }
            return resultDataTable;
        }

        private static void SetCell(DataRow row, string column, object value)
        {
            // Checking Columns.Contains first is needed because indexing a DataRow by a missing
            // column name throws ArgumentException.
            if (row.Table.Columns.Contains(column))
            {
                row[column] = value;
            }
        }

        internal override void DataQuery()
        {
            issueTrade.queryData.ReissueCommodityQuery();
        }

        internal override void MemoryDataQuery()
        {
            // Rebinds without any request to queryData. Unlike FillData, it does not rebuild sql,
            // so sql stays as it was last set.
            BindingData("CommodityID");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            CreateSql();
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.tbCommodityID.Text = string.Empty;
            this.tbCommodityName.Text = string.Empty;
            // Setting sql to "1=1" directly gives the same value CreateSql would produce with both
            // boxes empty.
            this.sql = "1=1";
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 生成结果查询Sql过滤条件
        /// </summary>
        private void CreateSql()
        {
            // The always-true "1=1" lets each condition be appended with a leading " and" whether
            // or not an earlier one was added; e.g. ID AB1 and name X'Y give 1=1 and
            // CommodityID='AB1' and CommodityName='X''Y'.
            this.sql = "1=1";
            if (!string.IsNullOrEmpty(this.tbCommodityID.Text))
            {
                // Single quotes are doubled so a quote typed in the box stays inside the quoted
                // literal. Matching is exact equality, not a partial match.
                this.sql += string.Format(" and CommodityID='{0}'", this.tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(this.tbCommodityName.Text))
            {
                this.sql += string.Format(" and CommodityName='{0}'", this.tbCommodityName.Text.Replace("'", "''"));
            }
        }

        #region 组件设计器生成的代码

        private Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvReissueCommodityQuery;
        private Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityID;
        private Label lbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnSearch;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnReset;

        /// <summary>
        /// pnlFilter is added to Controls after the grid, and WinForms docks the last-added control
        /// first, so the panel takes its 28-pixel strip at the top and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFilter = new Panel();
            this.dgvReissueCommodityQuery = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.lbCommodityID = new Label();
            this.tbCommodityID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbCommodityName = new Label();
            this.tbCommodityName = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.btnSearch = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReissueCommodityQuery)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Controls.Add(this.tbCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.tbCommodityName);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(592, 28);
            // 
            // dgvReissueCommodityQuery
            // 
            this.dgvReissueCommodityQuery.AllowUserToAddRows = false;
            this.dgvReissueCommodityQuery.Dock = DockStyle.Fill;
            this.dgvReissueCommodityQuery.IsScrollHVisible = true;
            this.dgvReissueCommodityQuery.MultiSelect = false;
            this.dgvReissueCommodityQuery.Name = "dgvReissueCommodityQuery";
            this.dgvReissueCommodityQuery.ReadOnly = true;
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new Point(5, 8);
            this.lbCommodityID.Name = "lbCommodityID";
            // 
            // tbCommodityID
            // 
            this.tbCommodityID.Location = new Point(62, 4);
            this.tbCommodityID.Name = "tbCommodityID";
            this.tbCommodityID.Size = new Size(100, 21);
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new Point(175, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            // 
            // tbCommodityName
            // 
            this.tbCommodityName.Location = new Point(232, 4);
            this.tbCommodityName.Name = "tbCommodityName";
            this.tbCommodityName.Size = new Size(100, 21);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Location = new Point(345, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(56, 19);
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = FlatStyle.Flat;
            this.btnReset.Location = new Point(410, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(56, 19);
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // ReissueCommodityQuery
            // 
            this.Controls.Add(this.dgvReissueCommodityQuery);
            this.Controls.Add(this.pnlFilter);
            this.Name = "ReissueCommodityQuery";
            this.Size = new Size(592, 213);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReissueCommodityQuery)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows one summary row per commodity holding in a grid, with a filter row of two combo boxes for
 * commodity ID and commodity name that are kept on the same index. FillData receives a list of
 * holding-summary records and builds a new DataSet from it. It then filters and sorts that table
 * with the string from GetFilterSql, appends a totals row, binds the grid and colours the profit
 * and loss cells. Changing either combo repeats the filter, totals, bind and colour steps on the
 * stored dataSet without querying again. Queries start through the main form's queryData.
 * Double-clicking a row of a listed commodity passes its ID back to the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using UtilCommon;
using IssueTradeView.Library;
using SYSCommon.Library;
using UtilLog;
using IssueService;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 持仓统计
    /// </summary>
    public class HoldSum : DataQueryAbstract
    {
        /// <summary>
        /// Owns cmsHold, which is created with this container, so the menu is disposed with it in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region 控件定义

        /// <summary>
        /// Bound to a new DataView after every query or filter change; SetDataColor and the
        /// double-click handler read its cells by the column names HoldProfitLoss, MarketValue and
        /// CommodityID, so those grid columns must exist.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvHold;
        /// <summary>
        /// Has no items here; InitContextMenuStrip fills it in the constructor.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsHold;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRefresh;
        /// <summary>
        /// Both combos are wired to the same SelectedIndexChanged handler, which tells them apart
        /// by Name.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityID;
        private System.Windows.Forms.Label lbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
        #endregion

        #region 自动生成代码段
        /// <summary>
        /// Only the components container is disposed here; base.Dispose handles the controls added
        /// to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Docks the 28-pixel filter panel to the top and lets the grid fill the rest. The label
        /// and button texts set here are replaced by SetTextInfo, and colours by SetColor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HoldSum));
            this.dgvHold = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.cmsHold = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.cboCommodityID = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnRefresh = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvHold
            // 
            this.dgvHold.AllowUserToAddRows = false;
            this.dgvHold.AllowUserToDeleteRows = false;
            this.dgvHold.AllowUserToOrderColumns = true;
            this.dgvHold.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvHold.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHold.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHold.BackgroundColor = System.Drawing.Color.White;
            this.dgvHold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHold.ColumnBorderColor = System.Drawing.Color.White;
            this.dgvHold.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHold.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvHold.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHold.ContextMenuStrip = this.cmsHold;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHold.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHold.EnableHeadersVisualStyles = false;
            this.dgvHold.IsScrollHVisible = true;
            this.dgvHold.Location = new System.Drawing.Point(0, 28);
            this.dgvHold.MultiSelect = false;
            this.dgvHold.Name = "dgvHold";
            this.dgvHold.ReadOnly = true;
            this.dgvHold.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvHold.RowHeadersVisible = false;
            this.dgvHold.RowHeadersWidth = 23;
            this.dgvHold.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvHold.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvHold.RowTemplate.Height = 23;
            this.dgvHold.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHold.Size = new System.Drawing.Size(592, 185);
            this.dgvHold.TabIndex = 0;
            this.dgvHold.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_CellMouseDoubleClick);
            this.dgvHold.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_ColumnHeaderMouseClick);
            // 
            // cmsHold
            // 
            this.cmsHold.Name = "cmsHold";
            this.cmsHold.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Controls.Add(this.cboCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.cboCommodityName);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(592, 28);
            this.pnlFilter.TabIndex = 32;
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
            this.btnReset.Location = new System.Drawing.Point(429, 2);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Customer;
            this.btnReset.TabIndex = 140;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(3, 8);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityID.TabIndex = 26;
            this.lbCommodityID.Text = "商品代码";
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
            this.cboCommodityID.Location = new System.Drawing.Point(60, 4);
            this.cboCommodityID.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityID.Name = "cboCommodityID";
            this.cboCommodityID.PaddingLeft = 3;
            this.cboCommodityID.PadValue = 0;
            this.cboCommodityID.Size = new System.Drawing.Size(100, 22);
            this.cboCommodityID.Style = OwnDrawControl.ControlStyleEnum.Customer;
            this.cboCommodityID.TabIndex = 27;
            this.cboCommodityID.TextPadValue = 3;
            this.cboCommodityID.SelectedIndexChanged += new System.EventHandler(this.cboCommodityID_SelectedIndexChanged);
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(171, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityName.TabIndex = 31;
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
            this.cboCommodityName.Location = new System.Drawing.Point(228, 4);
            this.cboCommodityName.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.PaddingLeft = 3;
            this.cboCommodityName.PadValue = 0;
            this.cboCommodityName.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityName.Style = OwnDrawControl.ControlStyleEnum.Customer;
            this.cboCommodityName.TabIndex = 32;
            this.cboCommodityName.TextPadValue = 3;
            this.cboCommodityName.SelectedIndexChanged += new System.EventHandler(this.cboCommodityID_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Angle = 0;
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
            this.btnRefresh.Location = new System.Drawing.Point(360, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(50, 21);
            this.btnRefresh.Style = OwnDrawControl.ControlStyleEnum.Customer;
            this.btnRefresh.TabIndex = 25;
            this.btnRefresh.Text = "查询";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // HoldSum
            // 
            this.Controls.Add(this.dgvHold);
            this.Controls.Add(this.pnlFilter);
            this.Name = "HoldSum";
            this.Size = new System.Drawing.Size(592, 213);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 构造函数
        /// <summary>
        /// The order matters: controls exist after InitializeComponent, then the grid is styled,
        /// then the column layout is loaded from HoldSum.ini, then the menu, texts and fonts are
        /// set.
        /// </summary>
        public HoldSum(IssueTrade mainForm)
        {

            //
            // Windows 窗体设计器支持所必需的
            //

            InitializeComponent();
            // issueTrade must be set before any query or double-click, since both go through it.
            this.issueTrade = mainForm;

            //初始化数据网格公共部分属性和格式
            InitForm(dgvHold);

            this.nodeName = "HoldSum";

            //初始化列，显示位置，显示排序方式等信息
            this.InitColumnInfo("HoldSum.ini", "HoldSum");

            //初始化右键
            this.InitContextMenuStrip(this.cmsHold);
            // Replaces the designer's fixed Chinese captions with strings looked up in the shared
            // resource manager.
            this.SetTextInfo();
            this.SetFont();
        }

        /// <summary>
        /// Both combos take the configured firm font, so the filter row matches the rest of the
        /// form.
        /// </summary>
        private void SetFont()
        {
            // One chained assignment gives both combos the same font.
            this.cboCommodityID.Font = cboCommodityName.Font = Library.FormStyleConfig.FirmFont;
        }

        /// <summary>
        /// The Refresh button uses the Select button colours and the Reset button uses the Refresh
        /// button colours. On each button the pressed colour equals the normal back colour, so
        /// pressing shows no change.
        /// </summary>
        protected override void SetColor()
        {
            this.BackColor = SysColors.IssueDgvBackColor;
            this.ForeColor = SysColors.ForeColor;
            IssueTradeView.Handle.ControlColorSet.SetColor(cboCommodityID);
            IssueTradeView.Handle.ControlColorSet.SetColor(cboCommodityName);
            lbCommodityID.ForeColor = SysColors.ForeColor;
            lbCommodityName.ForeColor = SysColors.ForeColor;
            this.btnRefresh.ForeColor = SysColors.ButtonForeColor;
            this.btnRefresh.BackColor = SysColors.SelectButtonBackColor;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            this.btnReset.BackColor = SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }

        /// <summary>
        /// Each caption comes from the singleton resource manager by key, e.g. the Reset button
        /// text from the key BtnReset.
        /// </summary>
        private void SetTextInfo()
        {
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnRefresh.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");
            this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        /// <summary>
        /// Rescales every child with the query font scale first, then moves each filter control
        /// vertically, because the scaling can change heights.
        /// </summary>
        protected override void SetControlStyle()
        {
            // controlStyleDic must contain an entry under this control's Name, "HoldSum", or the
            // lookup throws.
            Library.FormStyleConfig.SetSubControlSize(this, Library.FormStyleConfig.controlStyleDic[this.Name], Library.FormStyleConfig.queryFontScaleX);

            // Every Y is derived from lbCommodityID, so the whole filter row shares one reference
            // line.
            this.cboCommodityID.Location = new Point(this.cboCommodityID.Location.X, Library.FormStyleConfig.CalculateY(lbCommodityID, this.cboCommodityID.Height));
            this.cboCommodityName.Location = new Point(this.cboCommodityName.Location.X, Library.FormStyleConfig.CalculateY(lbCommodityID, this.cboCommodityName.Height));
            this.btnRefresh.Location = new Point(this.btnRefresh.Location.X, Library.FormStyleConfig.CalculateY(lbCommodityID, this.btnRefresh.Height));
            // The Width of the button.filletRadius entry under IssueTrade serves as the corner
            // radius, the same value for both buttons.
            btnRefresh.FilletRadius = Library.FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;
            this.btnReset.Location = new Point(this.btnReset.Location.X, Library.FormStyleConfig.CalculateY(lbCommodityID, this.btnReset.Height));
            btnReset.FilletRadius = Library.FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;
        }
        #endregion

        #region 查询、排序及过滤
        /// <summary>
        /// Rebuilds both combo lists from scratch each time it runs, so earlier entries never pile
        /// up.
        /// </summary>
        public override void InitFilter()
        {
            this.cboCommodityID.Items.Clear();
            cboCommodityName.Items.Clear();

            this.cboCommodityID.Items.Add(IssueTradeView.Library.ResourceFields.SelectAll);
            cboCommodityName.Items.Add(IssueTradeView.Library.ResourceFields.SelectAll);
            // If the collection is null or empty, each combo keeps only its select-all entry.
            if (IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection() != null && IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection().Count > 0)
            {
                foreach (KeyValuePair<string, IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO> commodityKV in IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection())
                {
                    // Only status 0 commodities go into both lists, in the same pass, which keeps
                    // ID and name at equal indexes.
                    if (commodityKV.Value.CommodityStatus == 0)//商品状态：0,-上市；1-品种下架；2-暂停交易
                    {
                        // The dictionary key is stored as the ID entry, and the record's name goes
                        // into the name combo at the same position.
                        this.cboCommodityID.Items.Add(commodityKV.Key.ToString());
                        cboCommodityName.Items.Add(commodityKV.Value.CommodityName.ToString());
                    }
                }
            }

            // Clear has left both indexes at -1, so selecting 0 raises the handler. It binds
            // nothing until a query has filled dataSet.
            this.cboCommodityID.SelectedIndex = 0;
            // Setting the ID combo to 0 already moved this combo to 0 through the handler, so this
            // assignment changes no index and raises nothing.
            cboCommodityName.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取过滤条件组合后的SQL
        /// </summary>
        /// <returns></returns>
        public string GetFilterSql()
        {
            // The constant true term lets every condition start with "and", and leaves all rows
            // when nothing is selected.
            string sqlString = " 1=1 ";

            // Index 0 is the "select all" entry, so only a real commodity adds a condition. Single
            // quotes are doubled for the filter expression, e.g. O'X becomes 'O''X'.
            if (this.cboCommodityID.SelectedIndex > 0)
            {
                // Text is the selected entry, i.e. the commodity ID taken from the dictionary key
                // in InitFilter.
                sqlString += " and CommodityID = '" + this.cboCommodityID.Text.Replace("'", "''") + "'";
            }

            // Because the combos stay index-aligned, both conditions are usually added together.
            // With index 2 selected the result is " 1=1  and CommodityID = '…' and CommodityName =
            // '…'", so a row must match both.
            if (cboCommodityName.SelectedIndex > 0)
            {
                sqlString += " and CommodityName = '" + this.cboCommodityName.Text.Replace("'", "''") + "'";
            }
            return sqlString;
        }
        #endregion

        #region 数据通信解析

        /// <summary>
        /// Turns one query result into the grid contents. The steps are build the table, filter and
        /// sort it, add totals, bind, then colour.
        /// </summary>
        internal override void FillData(object o)
        {
            // The cast is outside the try, so any payload other than
            // List<HoldSumResultCollectionVO> throws to the caller.
            List<HoldSumResultCollectionVO> holdInfoList = (List<HoldSumResultCollectionVO>)o;

            // The filter is read from the combos before the data is rebuilt, so the current
            // selection also applies to newly arrived data.
            string sqlString = GetFilterSql();
            try
            {
                // dataSet is replaced before binding. If a later step fails, the grid keeps its
                // old view while the combo filter already works on the new data.
                dataSet = GetDataSet(holdInfoList);//数据集为每一次查询新加入。

                if (dataSet != null)
                {
                    // Sorts by CommodityID in the defaultSort direction. The combo handler passes
                    // "Desc" instead, so the order after a filter change can differ from the order
                    // after a query.
                    DataTable dtSort = IssueTradeView.Handle.DataGridViewCommon.DataTableSort(dataSet.Tables["HoldSumTable"], sqlString, "CommodityID", defaultSort);
                    DataView dvTransform = new DataView(dtSort);

                    // 增加合计项
                    AddTotalRows(dvTransform);

                    //绑定数据
                    this.dgvHold.DataSource = dvTransform;

                    // Colouring must follow the binding, because the grid rows exist only after
                    // DataSource is set.
                    this.SetDataColor("HoldProfitLoss");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with only its stack trace and is not rethrown, so the
                // grid keeps whatever it showed before.
                IssueMemoryData.GetInstance().IssueLogger.Error("填充持仓汇总数据出错" + ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// Walks every bound row. A value of 12.5 gets UpColor, -3 gets DownColor and 0 gets the
        /// normal ForeColor. Each cell in the named column and in MarketValue must have a non-null
        /// Value, or ToString throws.
        /// </summary>
        private void SetDataColor(string columnName)
        {
            //设置浮动盈亏的字体颜色，如正数为红，负数为绿，等于0为黑
            for (int i = 0; i < this.dgvHold.Rows.Count; i++)
            {
                // The totals row is coloured too, by the sign of the summed profit or loss.
                double floatBail = ConvertType.StrToDouble(this.dgvHold.Rows[i].Cells[columnName].Value.ToString());
                if (floatBail > 0)
                {
                    this.dgvHold.Rows[i].Cells[columnName].Style.ForeColor = SysColors.UpColor;
                    this.dgvHold.Rows[i].Cells[columnName].Style.SelectionForeColor = SysColors.UpColor;
                }
                else if (floatBail < 0)
                {
                    this.dgvHold.Rows[i].Cells[columnName].Style.ForeColor = SysColors.DownColor;
                    this.dgvHold.Rows[i].Cells[columnName].Style.SelectionForeColor = SysColors.DownColor;
                }
                else
                {
                    this.dgvHold.Rows[i].Cells[columnName].Style.ForeColor = SysColors.ForeColor;
                    this.dgvHold.Rows[i].Cells[columnName].Style.SelectionForeColor = SysColors.ForeColor;
                }

                // MarketValue takes the profit or loss colour of its row, not a colour from its
                // own sign.
                this.dgvHold.Rows[i].Cells["MarketValue"].Style.ForeColor = this.dgvHold.Rows[i].Cells[columnName].Style.ForeColor;
                this.dgvHold.Rows[i].Cells["MarketValue"].Style.SelectionForeColor = this.dgvHold.Rows[i].Cells[columnName].Style.SelectionForeColor;
            }
        }


        /// <summary>
        /// Builds a new DataSet holding one table named HoldSumTable, the name FillData and the
        /// combo handler look up.
        /// </summary>
        private DataSet GetDataSet(List<HoldSumResultCollectionVO> holdInfoList)
        {
            //注意dataset为引用类型，所以生成的时候需要新new一个出来，否则会在查询的时候覆盖原先的数据集。
            DataSet dSet = new DataSet();
            DataTable dt = new DataTable("HoldSumTable");
            // CreateDataTable decides the columns; the Contains checks below fill only the columns
            // it created.
            CreateDataTable(dt);
            dSet.Tables.Add(dt);
            // A null or empty list gives a table with columns but no rows.
            if (holdInfoList != null && holdInfoList.Count > 0)
            {
                foreach (HoldSumResultCollectionVO holdSumVO in holdInfoList)
                {
                    DataRow dr = dt.NewRow();
                    //商品
                    if (dt.Columns.Contains("CommodityID"))
                    {
                        // The raw ID is stored, so the ID filter and the double-click lookup
                        // compare against the same key the collection uses.
                        dr["CommodityID"] = holdSumVO.CommodityID;
                    }
                    //商品名称
                    if (dt.Columns.Contains("CommodityName"))
                    {
                        if (IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection() != null && IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection().ContainsKey(holdSumVO.CommodityID))
                        {
                            // The name comes from the current commodity collection, not from the
                            // query result, so a renamed commodity shows its latest name.
                            dr["CommodityName"] = IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection()[holdSumVO.CommodityID].CommodityName;
                        }
                        else
                        {
                            // A commodity missing from the collection is shown as "--". The name
                            // filter can then never select it.
                            dr["CommodityName"] = "--";
                        }
                    }
                    //总持仓
                    if (dt.Columns.Contains("HoldQty"))
                    {
                        dr["HoldQty"] = holdSumVO.HoldQty;
                    }
                    //可用持仓
                    if (dt.Columns.Contains("AvailableQty"))
                    {
                        // Nothing clamps this, so it goes negative when frozen quantities exceed
                        // the holding. For example, 100 held, 20 order-frozen and 5 limit-frozen
                        // gives 75 available.
                        long availableQty = holdSumVO.HoldQty - holdSumVO.OrderFrozenQty - holdSumVO.LimitFrozenQty;
                        // The value is computed when the row is built and is not stored in the
                        // record itself.
                        dr["AvailableQty"] = availableQty;
                    }
                    //持仓均价
                    if (dt.Columns.Contains("HoldAveragePrice"))
                    {
                        dr["HoldAveragePrice"] = holdSumVO.HoldAveragePrice;
                    }
                    //冻结持仓
                    if (dt.Columns.Contains("OrderFrozenQty"))
                    {
                        dr["OrderFrozenQty"] = holdSumVO.OrderFrozenQty;
                    }
                    //限价冻结
                    if (dt.Columns.Contains("LimitFrozenQty"))
                    {
                        dr["LimitFrozenQty"] = holdSumVO.LimitFrozenQty;
                    }
                    //可交割量
                    if (dt.Columns.Contains("DlvrQty"))
                    {
                        dr["DlvrQty"] = holdSumVO.DlvrQty;
                    }
                    //持仓总额
                    if (dt.Columns.Contains("HoldFunds"))
                    {
                        dr["HoldFunds"] = holdSumVO.HoldFunds;
                    }
                    //盈亏
                    if (dt.Columns.Contains("HoldProfitLoss"))
                    {
                        dr["HoldProfitLoss"] = holdSumVO.HoldProfitLoss;
                    }
                    if (dt.Columns.Contains("MarketValue"))
                    {
                        dr["MarketValue"] = holdSumVO.MarketValue;
                    }
                    // Rows are added in the order the list supplies them; ordering is applied
                    // later by DataTableSort.
                    dt.Rows.Add(dr);
                }
            }

            // Returned even when empty, so callers always get the HoldSumTable with its columns.
            return dSet;
        }


        /// <summary>
        /// 添加合计行，请在过滤和排序之后再执行
        /// </summary>
        /// <param name="dataView"></param>
        protected override void AddTotalRows(DataView dataView)
        {

            // Only a last row whose CommodityName equals Totalize is taken as an earlier totals
            // row and deleted.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == IssueTradeView.Library.ResourceFields.Totalize)
            {
                // A DataView rejects Delete unless AllowDelete is true.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }

            // No totals row is added for an empty view or a single holding.
            if (dataView.Count > 1)
            {

                // AddNew below throws unless AllowNew is true.
                dataView.AllowNew = true;

                double totalProfitLoss = 0;//盈亏总计
                double totalMarketValue = 0;//市场价值总计
                double totalHoldFunds = 0;//持仓总额总计
                // At this point the view holds only data rows, because any earlier totals row was
                // removed above.
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Every row must hold numeric text in these three columns, since double.Parse
                    // throws on empty or non-numeric values.
                    totalProfitLoss += double.Parse(dataView[i].Row["HoldProfitLoss"].ToString());
                    // Sums are plain doubles. For example, profits of 10, -4 and 2 give a total of
                    // 8.
                    totalMarketValue += double.Parse(dataView[i].Row["MarketValue"].ToString());
                    totalHoldFunds += double.Parse(dataView[i].Row["HoldFunds"].ToString());
                }
                String sTotal = "共{0}条";
                if (null == sTotal || 0 == sTotal.Length)
                {
                    sTotal = "共{0}条";
                }
                // The new row is added through the view, so it is last in the view while the data
                // rows before it keep their sorted order.
                DataRowView drView = dataView.AddNew();

                // Only the ID, name and the three summed columns are set. The quantity and price
                // columns of the totals row stay empty.
                drView["CommodityID"] = IssueTradeView.Library.ResourceFields.Totalize;//总计

                // AddNew has already appended the totals row, so Count - 1 is the number of data
                // rows. With 3 holdings Count is 4 here and the label reads 共3条.
                drView["CommodityName"] = "共" + (dataView.Count - 1) + "条";//条数
                drView["MarketValue"] = totalMarketValue;//市场价值总计
                drView["HoldProfitLoss"] = totalProfitLoss;//盈亏总计
                // HoldFunds is summed like the other two values, but SetDataColor does not colour
                // it.
                drView["HoldFunds"] = totalHoldFunds;
            }

        }

        #endregion

        #region 事件

        /// <summary>
        /// Handles both combos. It first aligns the other combo, then filters the stored data with
        /// the selection.
        /// </summary>
        private void cboCommodityID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler relies on the sender being a ComboBox, which holds for both combos wired
            // to it.
            ComboBox cbo = sender as ComboBox;
            string name = cbo.Name;
            // The match is on the Name strings set in InitializeComponent, so renaming a control
            // would break the sync.
            if (("cboCommodityID").Equals(name))
            {
                // Index-to-index sync works only because InitFilter fills both combos in the same
                // order with the same "select all" head. Setting the other combo raises this
                // handler once more. That nested call stops because the first combo's index is
                // already equal. So one user change rebinds the grid twice.
                this.cboCommodityName.SelectedIndex = cbo.SelectedIndex;
            }
            else if ("cboCommodityName".Equals(name))
            {
                this.cboCommodityID.SelectedIndex = cbo.SelectedIndex;
            }

            //将过滤条件转化为查询语句
            string sqlString = GetFilterSql();

            // Filtering runs on the data set kept from the last query, so changing a combo never
            // queries again. Before the first query it does nothing.
            if (this.dataSet != null)
            {
                //根据查询语句进行查询
                DataTable dtSort = IssueTradeView.Handle.DataGridViewCommon.DataTableSort(this.dataSet.Tables["HoldSumTable"], sqlString, "CommodityID", "Desc");
                // A new view is built from the sorted table each time, so the totals row from the
                // previous view is not carried over.
                DataView dvTransform = new DataView(dtSort);

                // 增加合计项
                AddTotalRows(dvTransform);

                //绑定数据
                this.dgvHold.DataSource = dvTransform;
                // Colours are set again after every rebind, because a new DataSource creates new
                // grid rows with default styles.
                this.SetDataColor("HoldProfitLoss");
            }
        }

        /// <summary>
        /// Starts the holding-summary query through the main form's queryData; this method binds
        /// nothing itself.
        /// </summary>
        internal override void DataQuery()
        {
            this.issueTrade.queryData.HoldSumQuery();
        }

        /// <summary>
        /// Uses the main form's TryHoldSumQuery instead of HoldSumQuery; the grid is left alone
        /// here too.
        /// </summary>
        internal override void TryDataQuery()
        {
            this.issueTrade.queryData.TryHoldSumQuery();
        }

        /// <summary>
        /// Sorting is driven from this event instead of the grid's own header sort.
        /// </summary>
        private void dgvHold_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only columns in Programmatic sort mode are sorted here. Other modes are left to the
            // grid.
            if (this.dgvHold.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                // SortData receives the clicked column index.
                this.SortData(e.ColumnIndex);
            }
        }

        #endregion

        /// <summary>
        /// 双击持仓汇总，用以修改当前商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHold_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative index means a header was double-clicked, which has no row to pick.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Used without a null check, so the collection must exist when a row is
            // double-clicked.
            Dictionary<string, CommodityResultCollectionVO> commodityDic = IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection();
            // On the totals row this cell holds the Totalize text, which is not a dictionary key
            // unless a commodity has that ID, so the click does nothing.
            String commodityID = dgvHold.Rows[e.RowIndex].Cells["CommodityID"].Value.ToString();
            // Only listed (status 0) commodities are passed on for ordering. Delisted or suspended
            // ones are ignored.
            if (commodityDic.ContainsKey(commodityID) && commodityDic[commodityID].CommodityStatus == 0)//商品状态：0,-上市（正常）；1-品种下架；2-暂停交易
            {
                // The ID is assigned before the two main-form calls that follow it.
                issueTrade.curCommodityID = dgvHold.Rows[e.RowIndex].Cells["CommodityID"].Value.ToString();
                this.issueTrade.UpdateOrderCommodityID(3);
                issueTrade.HoldSumDouble();
            }
        }

        /// <summary>
        /// 刷新时间带等待
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Passes the configured refresh time to the base ButtonRefreshData, which performs the
            // refresh.
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// If the ID combo is already at 0, no SelectedIndexChanged event is raised, so the grid is
        /// not filtered again.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resetting the ID combo raises its handler, which also resets the name combo and
            // re-filters.
            this.cboCommodityID.SelectedIndex = 0;
        }
    }

}

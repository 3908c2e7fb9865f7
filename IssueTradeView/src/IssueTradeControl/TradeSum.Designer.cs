namespace IssueTradeView.IssueTradeControl
{
    partial class TradeSum
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeSum));
            this.dgvTrade = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.contextMenuStripTrade = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cboCommodityID = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.btnRefresh = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrade)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTrade
            // 
            this.dgvTrade.AllowUserToAddRows = false;
            this.dgvTrade.AllowUserToDeleteRows = false;
            this.dgvTrade.AllowUserToOrderColumns = true;
            this.dgvTrade.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTrade.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTrade.BackgroundColor = System.Drawing.Color.White;
            this.dgvTrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTrade.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvTrade.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTrade.ContextMenuStrip = this.contextMenuStripTrade;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTrade.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrade.EnableHeadersVisualStyles = false;
            this.dgvTrade.IsScrollHVisible = true;
            this.dgvTrade.Location = new System.Drawing.Point(0, 28);
            this.dgvTrade.MultiSelect = false;
            this.dgvTrade.Name = "dgvTrade";
            this.dgvTrade.ReadOnly = true;
            this.dgvTrade.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvTrade.RowHeadersVisible = false;
            this.dgvTrade.RowHeadersWidth = 23;
            this.dgvTrade.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTrade.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTrade.RowTemplate.Height = 23;
            this.dgvTrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTrade.Size = new System.Drawing.Size(689, 185);
            this.dgvTrade.TabIndex = 0;
            this.dgvTrade.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTrade_CellMouseDoubleClick);
            this.dgvTrade.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTrade_ColumnHeaderMouseClick);
            // 
            // contextMenuStripTrade
            // 
            this.contextMenuStripTrade.Name = "contextMenuStripTrade";
            this.contextMenuStripTrade.Size = new System.Drawing.Size(61, 4);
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
            this.cboCommodityID.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityID.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.cboCommodityID.TabIndex = 27;
            this.cboCommodityID.TextPadValue = 3;
            this.cboCommodityID.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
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
            this.btnRefresh.Location = new System.Drawing.Point(377, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(68, 21);
            this.btnRefresh.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.btnRefresh.TabIndex = 30;
            this.btnRefresh.Text = "查询";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.cboCommodityName);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.cboCommodityID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(689, 28);
            this.pnlFilter.TabIndex = 31;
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
            this.btnReset.Location = new System.Drawing.Point(466, 3);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.btnReset.TabIndex = 140;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(187, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityName.TabIndex = 33;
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
            this.cboCommodityName.Location = new System.Drawing.Point(244, 4);
            this.cboCommodityName.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.PaddingLeft = 3;
            this.cboCommodityName.PadValue = 0;
            this.cboCommodityName.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityName.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.cboCommodityName.TabIndex = 34;
            this.cboCommodityName.TextPadValue = 3;
            this.cboCommodityName.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // TradeSum
            // 
            this.Controls.Add(this.dgvTrade);
            this.Controls.Add(this.pnlFilter);
            this.Name = "TradeSum";
            this.Size = new System.Drawing.Size(689, 213);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrade)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvTrade;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityID;
        private System.Windows.Forms.Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRefresh;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTrade;
        private System.Windows.Forms.Label lbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
    }
}

namespace IssueTradeView.IssueTradeControl
{
    partial class UnTradeOrderQuery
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnTradeOrderQuery));
            this.contextMenuStripUnTrade = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlContext = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.dgvUntrade = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnSelAll = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnRevoke = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnRevokeSell = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnRevokeBuy = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnRevokeAll = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnRevokeLast = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnRefresh = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.cboBuySell = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbBuySell = new System.Windows.Forms.Label();
            this.cboCommodityID = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.pnlContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUntrade)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripUnTrade
            // 
            this.contextMenuStripUnTrade.Name = "contextMenuStrip1";
            this.contextMenuStripUnTrade.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlContext
            // 
            this.pnlContext.Alpha = ((byte)(255));
            this.pnlContext.AutoScroll = true;
            this.pnlContext.BorderColor = System.Drawing.Color.Empty;
            this.pnlContext.BorderWidth = 1;
            this.pnlContext.Controls.Add(this.dgvUntrade);
            this.pnlContext.Controls.Add(this.pnlFilter);
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContext.Location = new System.Drawing.Point(0, 0);
            this.pnlContext.MouseMoveColor = System.Drawing.Color.Empty;
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new System.Drawing.Size(1197, 213);
            this.pnlContext.TabIndex = 1;
            // 
            // dgvUntrade
            // 
            this.dgvUntrade.AllowUserToAddRows = false;
            this.dgvUntrade.AllowUserToDeleteRows = false;
            this.dgvUntrade.AllowUserToOrderColumns = true;
            this.dgvUntrade.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvUntrade.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvUntrade.BackgroundColor = System.Drawing.Color.White;
            this.dgvUntrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUntrade.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvUntrade.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUntrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvUntrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUntrade.ContextMenuStrip = this.contextMenuStripUnTrade;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUntrade.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvUntrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUntrade.EnableHeadersVisualStyles = false;
            this.dgvUntrade.IsScrollHVisible = true;
            this.dgvUntrade.Location = new System.Drawing.Point(0, 29);
            this.dgvUntrade.MultiSelect = false;
            this.dgvUntrade.Name = "dgvUntrade";
            this.dgvUntrade.ReadOnly = true;
            this.dgvUntrade.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvUntrade.RowHeadersVisible = false;
            this.dgvUntrade.RowHeadersWidth = 23;
            this.dgvUntrade.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvUntrade.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvUntrade.RowTemplate.Height = 23;
            this.dgvUntrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUntrade.Size = new System.Drawing.Size(1197, 184);
            this.dgvUntrade.TabIndex = 2;
            this.dgvUntrade.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvUntrade_CellPainting);
            this.dgvUntrade.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUntrade_CellMouseDoubleClick);
            this.dgvUntrade.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUntrade_ColumnHeaderMouseClick);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.btnSelAll);
            this.pnlFilter.Controls.Add(this.btnRevoke);
            this.pnlFilter.Controls.Add(this.btnRevokeSell);
            this.pnlFilter.Controls.Add(this.btnRevokeBuy);
            this.pnlFilter.Controls.Add(this.btnRevokeAll);
            this.pnlFilter.Controls.Add(this.btnRevokeLast);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.cboCommodityName);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.cboBuySell);
            this.pnlFilter.Controls.Add(this.lbBuySell);
            this.pnlFilter.Controls.Add(this.cboCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(1197, 29);
            this.pnlFilter.TabIndex = 3;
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
            this.btnReset.Location = new System.Drawing.Point(1016, 3);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnReset.TabIndex = 140;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Angle = 0;
            this.btnSelAll.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnSelAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelAll.BackgroundImage")));
            this.btnSelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSelAll.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSelAll.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSelAll.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSelAll.FilletRadius = 2;
            this.btnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnSelAll.FlatAppearance.BorderSize = 0;
            this.btnSelAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSelAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelAll.IsSpecialBackColor = false;
            this.btnSelAll.Location = new System.Drawing.Point(518, 4);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(60, 21);
            this.btnSelAll.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnSelAll.TabIndex = 35;
            this.btnSelAll.Text = "全选";
            this.btnSelAll.UseVisualStyleBackColor = false;
            this.btnSelAll.Click += new System.EventHandler(this.BtnSelAll_Click);
            // 
            // btnRevoke
            // 
            this.btnRevoke.Angle = 0;
            this.btnRevoke.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRevoke.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRevoke.BackgroundImage")));
            this.btnRevoke.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRevoke.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnRevoke.BrushColorTop = System.Drawing.Color.Blue;
            this.btnRevoke.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnRevoke.FilletRadius = 2;
            this.btnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnRevoke.FlatAppearance.BorderSize = 0;
            this.btnRevoke.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevoke.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRevoke.IsSpecialBackColor = false;
            this.btnRevoke.Location = new System.Drawing.Point(586, 4);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(60, 21);
            this.btnRevoke.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnRevoke.TabIndex = 36;
            this.btnRevoke.Text = "撤单";
            this.btnRevoke.UseVisualStyleBackColor = false;
            this.btnRevoke.Click += new System.EventHandler(this.BtnRevoke_Click);
            // 
            // btnRevokeSell
            // 
            this.btnRevokeSell.Angle = 0;
            this.btnRevokeSell.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRevokeSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRevokeSell.BackgroundImage")));
            this.btnRevokeSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRevokeSell.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnRevokeSell.BrushColorTop = System.Drawing.Color.Blue;
            this.btnRevokeSell.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnRevokeSell.FilletRadius = 2;
            this.btnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnRevokeSell.FlatAppearance.BorderSize = 0;
            this.btnRevokeSell.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeSell.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRevokeSell.IsSpecialBackColor = false;
            this.btnRevokeSell.Location = new System.Drawing.Point(789, 4);
            this.btnRevokeSell.Name = "btnRevokeSell";
            this.btnRevokeSell.Size = new System.Drawing.Size(60, 21);
            this.btnRevokeSell.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnRevokeSell.TabIndex = 39;
            this.btnRevokeSell.Text = "撤卖(C)";
            this.btnRevokeSell.UseVisualStyleBackColor = false;
            this.btnRevokeSell.Click += new System.EventHandler(this.BtnRevokeSell_Click);
            // 
            // btnRevokeBuy
            // 
            this.btnRevokeBuy.Angle = 0;
            this.btnRevokeBuy.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRevokeBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRevokeBuy.BackgroundImage")));
            this.btnRevokeBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRevokeBuy.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnRevokeBuy.BrushColorTop = System.Drawing.Color.Blue;
            this.btnRevokeBuy.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnRevokeBuy.FilletRadius = 2;
            this.btnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnRevokeBuy.FlatAppearance.BorderSize = 0;
            this.btnRevokeBuy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeBuy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRevokeBuy.IsSpecialBackColor = false;
            this.btnRevokeBuy.Location = new System.Drawing.Point(721, 4);
            this.btnRevokeBuy.Name = "btnRevokeBuy";
            this.btnRevokeBuy.Size = new System.Drawing.Size(60, 21);
            this.btnRevokeBuy.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnRevokeBuy.TabIndex = 38;
            this.btnRevokeBuy.Text = "撤买(X)";
            this.btnRevokeBuy.UseVisualStyleBackColor = false;
            this.btnRevokeBuy.Click += new System.EventHandler(this.BtnRevokeBuy_Click);
            // 
            // btnRevokeAll
            // 
            this.btnRevokeAll.Angle = 0;
            this.btnRevokeAll.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRevokeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRevokeAll.BackgroundImage")));
            this.btnRevokeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRevokeAll.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnRevokeAll.BrushColorTop = System.Drawing.Color.Blue;
            this.btnRevokeAll.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnRevokeAll.FilletRadius = 2;
            this.btnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnRevokeAll.FlatAppearance.BorderSize = 0;
            this.btnRevokeAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRevokeAll.IsSpecialBackColor = false;
            this.btnRevokeAll.Location = new System.Drawing.Point(653, 4);
            this.btnRevokeAll.Name = "btnRevokeAll";
            this.btnRevokeAll.Size = new System.Drawing.Size(60, 21);
            this.btnRevokeAll.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnRevokeAll.TabIndex = 37;
            this.btnRevokeAll.Text = "全撤(Z)";
            this.btnRevokeAll.UseVisualStyleBackColor = false;
            this.btnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            // 
            // btnRevokeLast
            // 
            this.btnRevokeLast.Angle = 0;
            this.btnRevokeLast.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnRevokeLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRevokeLast.BackgroundImage")));
            this.btnRevokeLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRevokeLast.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnRevokeLast.BrushColorTop = System.Drawing.Color.Blue;
            this.btnRevokeLast.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnRevokeLast.FilletRadius = 2;
            this.btnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnRevokeLast.FlatAppearance.BorderSize = 0;
            this.btnRevokeLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRevokeLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRevokeLast.IsSpecialBackColor = false;
            this.btnRevokeLast.Location = new System.Drawing.Point(856, 4);
            this.btnRevokeLast.Name = "btnRevokeLast";
            this.btnRevokeLast.Size = new System.Drawing.Size(87, 21);
            this.btnRevokeLast.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnRevokeLast.TabIndex = 40;
            this.btnRevokeLast.Text = "撤最后一笔(V)";
            this.btnRevokeLast.UseVisualStyleBackColor = false;
            this.btnRevokeLast.Click += new System.EventHandler(this.BtnRevokeLast_Click);
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(194, 8);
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
            this.cboCommodityName.Location = new System.Drawing.Point(251, 4);
            this.cboCommodityName.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.PaddingLeft = 3;
            this.cboCommodityName.PadValue = 0;
            this.cboCommodityName.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityName.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.cboCommodityName.TabIndex = 34;
            this.cboCommodityName.TextPadValue = 3;
            this.cboCommodityName.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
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
            this.btnRefresh.Location = new System.Drawing.Point(949, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(48, 19);
            this.btnRefresh.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.btnRefresh.TabIndex = 31;
            this.btnRefresh.Text = "查询";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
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
            this.cboBuySell.Location = new System.Drawing.Point(417, 4);
            this.cboBuySell.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.PaddingLeft = 3;
            this.cboBuySell.PadValue = 0;
            this.cboBuySell.Size = new System.Drawing.Size(90, 22);
            this.cboBuySell.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.cboBuySell.TabIndex = 30;
            this.cboBuySell.TextPadValue = 3;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // lbBuySell
            // 
            this.lbBuySell.AutoSize = true;
            this.lbBuySell.Location = new System.Drawing.Point(378, 9);
            this.lbBuySell.Name = "lbBuySell";
            this.lbBuySell.Size = new System.Drawing.Size(35, 12);
            this.lbBuySell.TabIndex = 29;
            this.lbBuySell.Text = "买/卖";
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
            this.cboCommodityID.Location = new System.Drawing.Point(67, 4);
            this.cboCommodityID.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityID.Name = "cboCommodityID";
            this.cboCommodityID.PaddingLeft = 3;
            this.cboCommodityID.PadValue = 0;
            this.cboCommodityID.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityID.Style = OwnDrawControl.ControlStyleEnum.UserDefine;
            this.cboCommodityID.TabIndex = 28;
            this.cboCommodityID.TextPadValue = 3;
            this.cboCommodityID.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(10, 8);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityID.TabIndex = 27;
            this.lbCommodityID.Text = "商品代码";
            // 
            // UnTradeOrderQuery
            // 
            this.Controls.Add(this.pnlContext);
            this.Name = "UnTradeOrderQuery";
            this.Size = new System.Drawing.Size(1197, 213);
            this.pnlContext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUntrade)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripUnTrade;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlContext;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvUntrade;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSelAll;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRevoke;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRevokeSell;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRevokeBuy;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRevokeAll;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRevokeLast;
        private System.Windows.Forms.Label lbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRefresh;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboBuySell;
        private System.Windows.Forms.Label lbBuySell;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityID;
        private System.Windows.Forms.Label lbCommodityID;
    }
}

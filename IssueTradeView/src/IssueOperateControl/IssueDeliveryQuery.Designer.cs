namespace IssueTradeView.IssueOperateControl
{
	partial class IssueDeliveryQuery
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
			System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssueDeliveryQuery));
			this.dgvDeliveryQuery = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
			this.pnlFilter = new System.Windows.Forms.Panel();
			this.btnQueryReset = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
			this.btnSearch = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
			this.tbDeliveryApplyID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
			this.lbDeliveryID = new System.Windows.Forms.Label();
			this.pnlDeliveryApply = new System.Windows.Forms.Panel();
			this.lbCommodityNameTip = new System.Windows.Forms.Label();
			this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
			this.lbDeliveryQtyValue = new System.Windows.Forms.Label();
			this.cboCommodityNameValue = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
			this.lbMaxCountValue = new System.Windows.Forms.Label();
			this.lbMaxCount = new System.Windows.Forms.Label();
			this.lbDeliveryDateTip = new System.Windows.Forms.Label();
			this.lbDeliveryQuantityTip = new System.Windows.Forms.Label();
			this.lbWareHouseTip = new System.Windows.Forms.Label();
			this.lbCommodityTip = new System.Windows.Forms.Label();
			this.btnRegister = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.cboWarehouse = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
			this.tbDeliveryCount = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
			this.cboCommodityId = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
			this.lbBillLoadingRegister = new System.Windows.Forms.Label();
			this.lbDeliveryDate = new System.Windows.Forms.Label();
			this.lbDeliveryQty = new System.Windows.Forms.Label();
			this.lbDeliveryQuantity = new System.Windows.Forms.Label();
			this.lbWareHouse = new System.Windows.Forms.Label();
			this.lbCommodityName = new System.Windows.Forms.Label();
			this.lbCommodityID = new System.Windows.Forms.Label();
			this.lbSplit = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryQuery)).BeginInit();
			this.pnlFilter.SuspendLayout();
			this.pnlDeliveryApply.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvDeliveryQuery
			// 
			this.dgvDeliveryQuery.AllowUserToAddRows = false;
			this.dgvDeliveryQuery.AllowUserToDeleteRows = false;
			this.dgvDeliveryQuery.AllowUserToOrderColumns = true;
			this.dgvDeliveryQuery.AllowUserToResizeRows = false;
			alternatingRowsStyle.BackColor = System.Drawing.Color.White;
			alternatingRowsStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			alternatingRowsStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvDeliveryQuery.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			this.dgvDeliveryQuery.BackgroundColor = System.Drawing.Color.White;
			this.dgvDeliveryQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvDeliveryQuery.ColumnBorderColor = System.Drawing.Color.White;
			this.dgvDeliveryQuery.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			columnHeadersStyle.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			columnHeadersStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDeliveryQuery.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
			this.dgvDeliveryQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDeliveryQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDeliveryQuery.EnableHeadersVisualStyles = false;
			this.dgvDeliveryQuery.IsScrollHVisible = true;
			this.dgvDeliveryQuery.Location = new System.Drawing.Point(366, 40);
			this.dgvDeliveryQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dgvDeliveryQuery.MultiSelect = false;
			this.dgvDeliveryQuery.Name = "dgvDeliveryQuery";
			this.dgvDeliveryQuery.ReadOnly = true;
			this.dgvDeliveryQuery.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgvDeliveryQuery.RowHeadersVisible = false;
			this.dgvDeliveryQuery.RowHeadersWidth = 23;
			this.dgvDeliveryQuery.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			rowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowsStyle.BackColor = System.Drawing.Color.FromArgb(209, 226, 236);
			rowsStyle.ForeColor = System.Drawing.Color.Black;
			rowsStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			rowsStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvDeliveryQuery.RowsDefaultCellStyle = rowsStyle;
			this.dgvDeliveryQuery.RowTemplate.Height = 23;
			this.dgvDeliveryQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDeliveryQuery.Size = new System.Drawing.Size(524, 294);
			this.dgvDeliveryQuery.TabIndex = 33;
			this.dgvDeliveryQuery.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryQuery_CellMouseClick);
			this.dgvDeliveryQuery.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryQuery_CellMouseDoubleClick);
			this.dgvDeliveryQuery.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeliveryQuery_CellMouseEnter);
			this.dgvDeliveryQuery.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeliveryQuery_CellMouseLeave);
			this.dgvDeliveryQuery.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryQuery_CellMouseMove);
			// 
			// pnlFilter
			// 
			this.pnlFilter.Controls.Add(this.btnQueryReset);
			this.pnlFilter.Controls.Add(this.btnSearch);
			this.pnlFilter.Controls.Add(this.tbDeliveryApplyID);
			this.pnlFilter.Controls.Add(this.lbDeliveryID);
			this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFilter.Location = new System.Drawing.Point(366, 0);
			this.pnlFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(524, 40);
			this.pnlFilter.TabIndex = 34;
			// 
			// btnQueryReset
			// 
			this.btnQueryReset.Angle = 0;
			this.btnQueryReset.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.btnQueryReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQueryReset.BackgroundImage")));
			this.btnQueryReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnQueryReset.BrushColorBottom = System.Drawing.Color.Empty;
			this.btnQueryReset.BrushColorTop = System.Drawing.Color.Blue;
			this.btnQueryReset.FilletBackColor = System.Drawing.SystemColors.Control;
			this.btnQueryReset.FilletRadius = 2;
			this.btnQueryReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.btnQueryReset.FlatAppearance.BorderSize = 0;
			this.btnQueryReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnQueryReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnQueryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQueryReset.ForeColor = System.Drawing.Color.White;
			this.btnQueryReset.IsSpecialBackColor = false;
			this.btnQueryReset.Location = new System.Drawing.Point(310, 8);
			this.btnQueryReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnQueryReset.Name = "btnQueryReset";
			this.btnQueryReset.Size = new System.Drawing.Size(58, 23);
			this.btnQueryReset.Style = OwnDrawControl.ControlStyleEnum.QueryStyle;
			this.btnQueryReset.TabIndex = 139;
			this.btnQueryReset.Text = "重置";
			this.btnQueryReset.UseVisualStyleBackColor = false;
			this.btnQueryReset.Click += new System.EventHandler(this.btnQueryReset_Click);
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
			this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.btnSearch.FlatAppearance.BorderSize = 0;
			this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearch.IsSpecialBackColor = false;
			this.btnSearch.Location = new System.Drawing.Point(239, 6);
			this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(65, 29);
			this.btnSearch.Style = OwnDrawControl.ControlStyleEnum.QueryStyle;
			this.btnSearch.TabIndex = 42;
			this.btnSearch.Text = "查 询";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tbDeliveryApplyID
			// 
			this.tbDeliveryApplyID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.tbDeliveryApplyID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbDeliveryApplyID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
			this.tbDeliveryApplyID.Location = new System.Drawing.Point(84, 8);
			this.tbDeliveryApplyID.Name = "tbDeliveryApplyID";
			this.tbDeliveryApplyID.Size = new System.Drawing.Size(140, 23);
			this.tbDeliveryApplyID.TabIndex = 40;
			// 
			// lbDeliveryID
			// 
			this.lbDeliveryID.AutoSize = true;
			this.lbDeliveryID.Location = new System.Drawing.Point(3, 11);
			this.lbDeliveryID.Name = "lbDeliveryID";
			this.lbDeliveryID.Size = new System.Drawing.Size(69, 17);
			this.lbDeliveryID.TabIndex = 26;
			this.lbDeliveryID.Text = "交收申请编号";
			// 
			// pnlDeliveryApply
			// 
			this.pnlDeliveryApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDeliveryApply.BackgroundImage")));
			this.pnlDeliveryApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlDeliveryApply.Controls.Add(this.lbCommodityNameTip);
			this.pnlDeliveryApply.Controls.Add(this.btnReset);
			this.pnlDeliveryApply.Controls.Add(this.lbDeliveryQtyValue);
			this.pnlDeliveryApply.Controls.Add(this.cboCommodityNameValue);
			this.pnlDeliveryApply.Controls.Add(this.lbMaxCountValue);
			this.pnlDeliveryApply.Controls.Add(this.lbMaxCount);
			this.pnlDeliveryApply.Controls.Add(this.lbDeliveryDateTip);
			this.pnlDeliveryApply.Controls.Add(this.lbDeliveryQuantityTip);
			this.pnlDeliveryApply.Controls.Add(this.lbWareHouseTip);
			this.pnlDeliveryApply.Controls.Add(this.lbCommodityTip);
			this.pnlDeliveryApply.Controls.Add(this.btnRegister);
			this.pnlDeliveryApply.Controls.Add(this.dtpDate);
			this.pnlDeliveryApply.Controls.Add(this.cboWarehouse);
			this.pnlDeliveryApply.Controls.Add(this.tbDeliveryCount);
			this.pnlDeliveryApply.Controls.Add(this.cboCommodityId);
			this.pnlDeliveryApply.Controls.Add(this.lbBillLoadingRegister);
			this.pnlDeliveryApply.Controls.Add(this.lbDeliveryDate);
			this.pnlDeliveryApply.Controls.Add(this.lbDeliveryQty);
			this.pnlDeliveryApply.Controls.Add(this.lbDeliveryQuantity);
			this.pnlDeliveryApply.Controls.Add(this.lbWareHouse);
			this.pnlDeliveryApply.Controls.Add(this.lbCommodityName);
			this.pnlDeliveryApply.Controls.Add(this.lbCommodityID);
			this.pnlDeliveryApply.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlDeliveryApply.Location = new System.Drawing.Point(0, 0);
			this.pnlDeliveryApply.Name = "pnlDeliveryApply";
			this.pnlDeliveryApply.Size = new System.Drawing.Size(354, 334);
			this.pnlDeliveryApply.TabIndex = 36;
			// 
			// lbCommodityNameTip
			// 
			this.lbCommodityNameTip.AutoSize = true;
			this.lbCommodityNameTip.ForeColor = System.Drawing.Color.Red;
			this.lbCommodityNameTip.Location = new System.Drawing.Point(146, 76);
			this.lbCommodityNameTip.Name = "lbCommodityNameTip";
			this.lbCommodityNameTip.Size = new System.Drawing.Size(13, 17);
			this.lbCommodityNameTip.TabIndex = 137;
			this.lbCommodityNameTip.Text = "*";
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
			this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.btnReset.FlatAppearance.BorderSize = 0;
			this.btnReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReset.ForeColor = System.Drawing.Color.White;
			this.btnReset.IsSpecialBackColor = false;
			this.btnReset.Location = new System.Drawing.Point(196, 296);
			this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(79, 25);
			this.btnReset.Style = OwnDrawControl.ControlStyleEnum.QueryStyle;
			this.btnReset.TabIndex = 7;
			this.btnReset.Text = "重置";
			this.btnReset.UseVisualStyleBackColor = false;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// lbDeliveryQtyValue
			// 
			this.lbDeliveryQtyValue.AutoSize = true;
			this.lbDeliveryQtyValue.Location = new System.Drawing.Point(143, 175);
			this.lbDeliveryQtyValue.Name = "lbDeliveryQtyValue";
			this.lbDeliveryQtyValue.Size = new System.Drawing.Size(15, 17);
			this.lbDeliveryQtyValue.TabIndex = 135;
			this.lbDeliveryQtyValue.Text = "0";
			// 
			// cboCommodityNameValue
			// 
			this.cboCommodityNameValue.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.cboCommodityNameValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCommodityNameValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCommodityNameValue.FormattingEnabled = true;
			this.cboCommodityNameValue.IntegralHeight = false;
			this.cboCommodityNameValue.IsDefineItemForeColor = false;
			this.cboCommodityNameValue.ItemBackColor = System.Drawing.Color.DodgerBlue;
			this.cboCommodityNameValue.ItemForeColor = System.Drawing.Color.White;
			this.cboCommodityNameValue.Location = new System.Drawing.Point(167, 73);
			this.cboCommodityNameValue.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
			this.cboCommodityNameValue.Name = "cboCommodityNameValue";
			this.cboCommodityNameValue.PaddingLeft = 3;
			this.cboCommodityNameValue.PadValue = 0;
			this.cboCommodityNameValue.Size = new System.Drawing.Size(167, 24);
			this.cboCommodityNameValue.Style = OwnDrawControl.ControlStyleEnum.QueryStyle;
			this.cboCommodityNameValue.TabIndex = 1;
			this.cboCommodityNameValue.TextPadValue = 2;
			this.cboCommodityNameValue.SelectedIndexChanged += new System.EventHandler(this.cboCommodityNameValue_SelectedIndexChanged);
			// 
			// lbMaxCountValue
			// 
			this.lbMaxCountValue.AutoSize = true;
			this.lbMaxCountValue.Location = new System.Drawing.Point(143, 205);
			this.lbMaxCountValue.Name = "lbMaxCountValue";
			this.lbMaxCountValue.Size = new System.Drawing.Size(15, 17);
			this.lbMaxCountValue.TabIndex = 132;
			this.lbMaxCountValue.Text = "0";
			// 
			// lbMaxCount
			// 
			this.lbMaxCount.AutoSize = true;
			this.lbMaxCount.Location = new System.Drawing.Point(68, 205);
			this.lbMaxCount.Name = "lbMaxCount";
			this.lbMaxCount.Size = new System.Drawing.Size(80, 17);
			this.lbMaxCount.TabIndex = 133;
			this.lbMaxCount.Text = "最大交收件数";
			// 
			// lbDeliveryDateTip
			// 
			this.lbDeliveryDateTip.AutoSize = true;
			this.lbDeliveryDateTip.ForeColor = System.Drawing.Color.Red;
			this.lbDeliveryDateTip.Location = new System.Drawing.Point(143, 253);
			this.lbDeliveryDateTip.Name = "lbDeliveryDateTip";
			this.lbDeliveryDateTip.Size = new System.Drawing.Size(13, 17);
			this.lbDeliveryDateTip.TabIndex = 128;
			this.lbDeliveryDateTip.Text = "*";
			// 
			// lbDeliveryQuantityTip
			// 
			this.lbDeliveryQuantityTip.AutoSize = true;
			this.lbDeliveryQuantityTip.ForeColor = System.Drawing.Color.Red;
			this.lbDeliveryQuantityTip.Location = new System.Drawing.Point(145, 146);
			this.lbDeliveryQuantityTip.Name = "lbDeliveryQuantityTip";
			this.lbDeliveryQuantityTip.Size = new System.Drawing.Size(13, 17);
			this.lbDeliveryQuantityTip.TabIndex = 129;
			this.lbDeliveryQuantityTip.Text = "*";
			// 
			// lbWareHouseTip
			// 
			this.lbWareHouseTip.AutoSize = true;
			this.lbWareHouseTip.ForeColor = System.Drawing.Color.Red;
			this.lbWareHouseTip.Location = new System.Drawing.Point(146, 111);
			this.lbWareHouseTip.Name = "lbWareHouseTip";
			this.lbWareHouseTip.Size = new System.Drawing.Size(13, 17);
			this.lbWareHouseTip.TabIndex = 131;
			this.lbWareHouseTip.Text = "*";
			// 
			// lbCommodityTip
			// 
			this.lbCommodityTip.AutoSize = true;
			this.lbCommodityTip.ForeColor = System.Drawing.Color.Red;
			this.lbCommodityTip.Location = new System.Drawing.Point(146, 49);
			this.lbCommodityTip.Name = "lbCommodityTip";
			this.lbCommodityTip.Size = new System.Drawing.Size(13, 17);
			this.lbCommodityTip.TabIndex = 130;
			this.lbCommodityTip.Text = "*";
			// 
			// btnRegister
			// 
			this.btnRegister.Angle = 0;
			this.btnRegister.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.btnRegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.BackgroundImage")));
			this.btnRegister.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnRegister.BrushColorBottom = System.Drawing.Color.Empty;
			this.btnRegister.BrushColorTop = System.Drawing.Color.Blue;
			this.btnRegister.FilletBackColor = System.Drawing.SystemColors.Control;
			this.btnRegister.FilletRadius = 2;
			this.btnRegister.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.btnRegister.FlatAppearance.BorderSize = 0;
			this.btnRegister.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
			this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRegister.ForeColor = System.Drawing.Color.White;
			this.btnRegister.IsSpecialBackColor = false;
			this.btnRegister.Location = new System.Drawing.Point(80, 296);
			this.btnRegister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(79, 25);
			this.btnRegister.Style = OwnDrawControl.ControlStyleEnum.QueryStyle;
			this.btnRegister.TabIndex = 6;
			this.btnRegister.Text = "申请";
			this.btnRegister.UseVisualStyleBackColor = false;
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// dtpDate
			// 
			this.dtpDate.CustomFormat = "yyyy-MM-dd";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point(164, 249);
			this.dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(167, 23);
			this.dtpDate.TabIndex = 5;
			// 
			// cboWarehouse
			// 
			this.cboWarehouse.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.cboWarehouse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboWarehouse.FormattingEnabled = true;
			this.cboWarehouse.IntegralHeight = false;
			this.cboWarehouse.IsDefineItemForeColor = false;
			this.cboWarehouse.ItemBackColor = System.Drawing.Color.DodgerBlue;
			this.cboWarehouse.ItemForeColor = System.Drawing.Color.White;
			this.cboWarehouse.Location = new System.Drawing.Point(167, 107);
			this.cboWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboWarehouse.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
			this.cboWarehouse.Name = "cboWarehouse";
			this.cboWarehouse.PaddingLeft = 3;
			this.cboWarehouse.PadValue = 0;
			this.cboWarehouse.Size = new System.Drawing.Size(167, 24);
			this.cboWarehouse.Style = OwnDrawControl.ControlStyleEnum.QueryStyle;
			this.cboWarehouse.TabIndex = 3;
			this.cboWarehouse.TextPadValue = 3;
			this.cboWarehouse.SelectedIndexChanged += new System.EventHandler(this.cboWarehouse_SelectedIndexChanged);
			// 
			// tbDeliveryCount
			// 
			this.tbDeliveryCount.BorderColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.tbDeliveryCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbDeliveryCount.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Int;
			this.tbDeliveryCount.Location = new System.Drawing.Point(168, 143);
			this.tbDeliveryCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbDeliveryCount.Name = "tbDeliveryCount";
			this.tbDeliveryCount.Size = new System.Drawing.Size(168, 23);
			this.tbDeliveryCount.TabIndex = 4;
			this.tbDeliveryCount.TextChanged += new System.EventHandler(this.tbDeliveryCount_TextChanged);
			// 
			// cboCommodityId
			// 
			this.cboCommodityId.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.cboCommodityId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboCommodityId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCommodityId.FormattingEnabled = true;
			this.cboCommodityId.IntegralHeight = false;
			this.cboCommodityId.IsDefineItemForeColor = false;
			this.cboCommodityId.ItemBackColor = System.Drawing.Color.DodgerBlue;
			this.cboCommodityId.ItemForeColor = System.Drawing.Color.White;
			this.cboCommodityId.Location = new System.Drawing.Point(167, 44);
			this.cboCommodityId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboCommodityId.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
			this.cboCommodityId.Name = "cboCommodityId";
			this.cboCommodityId.PaddingLeft = 3;
			this.cboCommodityId.PadValue = 0;
			this.cboCommodityId.Size = new System.Drawing.Size(167, 24);
			this.cboCommodityId.Style = OwnDrawControl.ControlStyleEnum.QueryStyle;
			this.cboCommodityId.TabIndex = 0;
			this.cboCommodityId.TextPadValue = 3;
			this.cboCommodityId.SelectedIndexChanged += new System.EventHandler(this.cboBillLoadingID_SelectedIndexChanged);
			// 
			// lbBillLoadingRegister
			// 
			this.lbBillLoadingRegister.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbBillLoadingRegister.Location = new System.Drawing.Point(0, 0);
			this.lbBillLoadingRegister.Name = "lbBillLoadingRegister";
			this.lbBillLoadingRegister.Size = new System.Drawing.Size(354, 24);
			this.lbBillLoadingRegister.TabIndex = 122;
			this.lbBillLoadingRegister.Text = "交收申请";
			this.lbBillLoadingRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbDeliveryDate
			// 
			this.lbDeliveryDate.AutoSize = true;
			this.lbDeliveryDate.Location = new System.Drawing.Point(53, 252);
			this.lbDeliveryDate.Name = "lbDeliveryDate";
			this.lbDeliveryDate.Size = new System.Drawing.Size(80, 17);
			this.lbDeliveryDate.TabIndex = 117;
			this.lbDeliveryDate.Text = "最晚提货日期";
			// 
			// lbDeliveryQty
			// 
			this.lbDeliveryQty.AutoSize = true;
			this.lbDeliveryQty.Location = new System.Drawing.Point(68, 176);
			this.lbDeliveryQty.Name = "lbDeliveryQty";
			this.lbDeliveryQty.Size = new System.Drawing.Size(56, 17);
			this.lbDeliveryQty.TabIndex = 116;
			this.lbDeliveryQty.Text = "交收数量";
			// 
			// lbDeliveryQuantity
			// 
			this.lbDeliveryQuantity.AutoSize = true;
			this.lbDeliveryQuantity.Location = new System.Drawing.Point(68, 145);
			this.lbDeliveryQuantity.Name = "lbDeliveryQuantity";
			this.lbDeliveryQuantity.Size = new System.Drawing.Size(56, 17);
			this.lbDeliveryQuantity.TabIndex = 118;
			this.lbDeliveryQuantity.Text = "交收件数";
			// 
			// lbWareHouse
			// 
			this.lbWareHouse.AutoSize = true;
			this.lbWareHouse.Location = new System.Drawing.Point(68, 108);
			this.lbWareHouse.Name = "lbWareHouse";
			this.lbWareHouse.Size = new System.Drawing.Size(56, 17);
			this.lbWareHouse.TabIndex = 121;
			this.lbWareHouse.Text = "交货仓库";
			// 
			// lbCommodityName
			// 
			this.lbCommodityName.AutoSize = true;
			this.lbCommodityName.Location = new System.Drawing.Point(68, 76);
			this.lbCommodityName.Name = "lbCommodityName";
			this.lbCommodityName.Size = new System.Drawing.Size(56, 17);
			this.lbCommodityName.TabIndex = 120;
			this.lbCommodityName.Text = "商品名称";
			// 
			// lbCommodityID
			// 
			this.lbCommodityID.AutoSize = true;
			this.lbCommodityID.Location = new System.Drawing.Point(68, 47);
			this.lbCommodityID.Name = "lbCommodityID";
			this.lbCommodityID.Size = new System.Drawing.Size(56, 17);
			this.lbCommodityID.TabIndex = 119;
			this.lbCommodityID.Text = "商品代码";
			// 
			// lbSplit
			// 
			this.lbSplit.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbSplit.Location = new System.Drawing.Point(354, 0);
			this.lbSplit.Name = "lbSplit";
			this.lbSplit.Size = new System.Drawing.Size(12, 334);
			this.lbSplit.TabIndex = 37;
			// 
			// IssueDeliveryQuery
			// 
			this.Controls.Add(this.dgvDeliveryQuery);
			this.Controls.Add(this.pnlFilter);
			this.Controls.Add(this.lbSplit);
			this.Controls.Add(this.pnlDeliveryApply);
			this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.Name = "IssueDeliveryQuery";
			this.Size = new System.Drawing.Size(890, 334);
			((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryQuery)).EndInit();
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			this.pnlDeliveryApply.ResumeLayout(false);
			this.pnlDeliveryApply.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvDeliveryQuery;
		private System.Windows.Forms.Panel pnlFilter;
		private System.Windows.Forms.Label lbDeliveryID;
		private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbDeliveryApplyID;
		private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnSearch;
		private System.Windows.Forms.Panel pnlDeliveryApply;
		private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnReset;
		private System.Windows.Forms.Label lbDeliveryQtyValue;
		private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityNameValue;
		private System.Windows.Forms.Label lbMaxCountValue;
		private System.Windows.Forms.Label lbMaxCount;
		private System.Windows.Forms.Label lbDeliveryDateTip;
		private System.Windows.Forms.Label lbDeliveryQuantityTip;
		private System.Windows.Forms.Label lbWareHouseTip;
		private System.Windows.Forms.Label lbCommodityTip;
		private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnRegister;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboWarehouse;
		private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbDeliveryCount;
		private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityId;
		private System.Windows.Forms.Label lbBillLoadingRegister;
		private System.Windows.Forms.Label lbDeliveryDate;
		private System.Windows.Forms.Label lbDeliveryQty;
		private System.Windows.Forms.Label lbDeliveryQuantity;
		private System.Windows.Forms.Label lbWareHouse;
		private System.Windows.Forms.Label lbCommodityName;
		private System.Windows.Forms.Label lbCommodityID;
		private System.Windows.Forms.Label lbSplit;
		private System.Windows.Forms.Label lbCommodityNameTip;
		private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnQueryReset;
	}
}

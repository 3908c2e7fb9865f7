namespace IssueTradeView.IssueOperateControl
{
    partial class IssueTransferQuery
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssueTransferQuery));
            this.dgvTransferQuery = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnQueryReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnSearch = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.tbCommodityName = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.tbCommodityID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.lbSplit = new System.Windows.Forms.Label();
            this.pnlTransferApply = new System.Windows.Forms.Panel();
            this.lbCommodityNameTip = new System.Windows.Forms.Label();
            this.cboCommodityNameValue = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbMaxTransferValue = new System.Windows.Forms.Label();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbTransferQtyValue = new System.Windows.Forms.Label();
            this.lbTransferQuantityTip = new System.Windows.Forms.Label();
            this.tbTransferCount = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbTransferQuantity = new System.Windows.Forms.Label();
            this.lbMaxTransfer = new System.Windows.Forms.Label();
            this.lbAcceptIDTip = new System.Windows.Forms.Label();
            this.lbCommodityIDTip = new System.Windows.Forms.Label();
            this.btnRegister = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.tbAcceptID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.cbCommodityId = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbTransfer = new System.Windows.Forms.Label();
            this.lbTransferQty = new System.Windows.Forms.Label();
            this.lbAcceptID = new System.Windows.Forms.Label();
            this.lbCommodityNameValue = new System.Windows.Forms.Label();
            this.lbCommdoityId = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransferQuery)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.pnlTransferApply.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTransferQuery
            // 
            this.dgvTransferQuery.AllowUserToAddRows = false;
            this.dgvTransferQuery.AllowUserToDeleteRows = false;
            this.dgvTransferQuery.AllowUserToOrderColumns = true;
            this.dgvTransferQuery.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTransferQuery.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTransferQuery.BackgroundColor = System.Drawing.Color.White;
            this.dgvTransferQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTransferQuery.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvTransferQuery.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTransferQuery.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTransferQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransferQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTransferQuery.EnableHeadersVisualStyles = false;
            this.dgvTransferQuery.IsScrollHVisible = true;
            this.dgvTransferQuery.Location = new System.Drawing.Point(378, 40);
            this.dgvTransferQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvTransferQuery.MultiSelect = false;
            this.dgvTransferQuery.Name = "dgvTransferQuery";
            this.dgvTransferQuery.ReadOnly = true;
            this.dgvTransferQuery.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvTransferQuery.RowHeadersVisible = false;
            this.dgvTransferQuery.RowHeadersWidth = 23;
            this.dgvTransferQuery.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTransferQuery.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTransferQuery.RowTemplate.Height = 23;
            this.dgvTransferQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTransferQuery.Size = new System.Drawing.Size(582, 253);
            this.dgvTransferQuery.TabIndex = 36;
            this.dgvTransferQuery.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransferQuery_CellMouseClick);
            this.dgvTransferQuery.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransferQuery_CellMouseEnter);
            this.dgvTransferQuery.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransferQuery_CellMouseLeave);
            this.dgvTransferQuery.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransferQuery_CellMouseMove);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnQueryReset);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Controls.Add(this.tbCommodityName);
            this.pnlFilter.Controls.Add(this.tbCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(378, 0);
            this.pnlFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(582, 40);
            this.pnlFilter.TabIndex = 37;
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
            this.btnQueryReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnQueryReset.FlatAppearance.BorderSize = 0;
            this.btnQueryReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnQueryReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnQueryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueryReset.ForeColor = System.Drawing.Color.White;
            this.btnQueryReset.IsSpecialBackColor = false;
            this.btnQueryReset.Location = new System.Drawing.Point(524, 9);
            this.btnQueryReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQueryReset.Name = "btnQueryReset";
            this.btnQueryReset.Size = new System.Drawing.Size(58, 23);
            this.btnQueryReset.Style = OwnDrawControl.ControlStyleEnum.Blue;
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
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.IsSpecialBackColor = false;
            this.btnSearch.Location = new System.Drawing.Point(464, 6);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(65, 29);
            this.btnSearch.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnSearch.TabIndex = 46;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tbCommodityName
            // 
            this.tbCommodityName.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityName.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.tbCommodityName.Location = new System.Drawing.Point(317, 8);
            this.tbCommodityName.Name = "tbCommodityName";
            this.tbCommodityName.Size = new System.Drawing.Size(140, 23);
            this.tbCommodityName.TabIndex = 45;
            // 
            // tbCommodityID
            // 
            this.tbCommodityID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.tbCommodityID.Location = new System.Drawing.Point(91, 8);
            this.tbCommodityID.Name = "tbCommodityID";
            this.tbCommodityID.Size = new System.Drawing.Size(140, 23);
            this.tbCommodityID.TabIndex = 44;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(238, 11);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityName.TabIndex = 42;
            this.lbCommodityName.Text = "商品名称";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(12, 11);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityID.TabIndex = 43;
            this.lbCommodityID.Text = "商品代码";
            // 
            // lbSplit
            // 
            this.lbSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbSplit.Location = new System.Drawing.Point(368, 0);
            this.lbSplit.Name = "lbSplit";
            this.lbSplit.Size = new System.Drawing.Size(10, 293);
            this.lbSplit.TabIndex = 40;
            // 
            // pnlTransferApply
            // 
            this.pnlTransferApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTransferApply.BackgroundImage")));
            this.pnlTransferApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTransferApply.Controls.Add(this.lbCommodityNameTip);
            this.pnlTransferApply.Controls.Add(this.cboCommodityNameValue);
            this.pnlTransferApply.Controls.Add(this.lbMaxTransferValue);
            this.pnlTransferApply.Controls.Add(this.btnReset);
            this.pnlTransferApply.Controls.Add(this.lbTransferQtyValue);
            this.pnlTransferApply.Controls.Add(this.lbTransferQuantityTip);
            this.pnlTransferApply.Controls.Add(this.tbTransferCount);
            this.pnlTransferApply.Controls.Add(this.lbTransferQuantity);
            this.pnlTransferApply.Controls.Add(this.lbMaxTransfer);
            this.pnlTransferApply.Controls.Add(this.lbAcceptIDTip);
            this.pnlTransferApply.Controls.Add(this.lbCommodityIDTip);
            this.pnlTransferApply.Controls.Add(this.btnRegister);
            this.pnlTransferApply.Controls.Add(this.tbAcceptID);
            this.pnlTransferApply.Controls.Add(this.cbCommodityId);
            this.pnlTransferApply.Controls.Add(this.lbTransfer);
            this.pnlTransferApply.Controls.Add(this.lbTransferQty);
            this.pnlTransferApply.Controls.Add(this.lbAcceptID);
            this.pnlTransferApply.Controls.Add(this.lbCommodityNameValue);
            this.pnlTransferApply.Controls.Add(this.lbCommdoityId);
            this.pnlTransferApply.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTransferApply.Location = new System.Drawing.Point(0, 0);
            this.pnlTransferApply.Name = "pnlTransferApply";
            this.pnlTransferApply.Size = new System.Drawing.Size(368, 293);
            this.pnlTransferApply.TabIndex = 39;
            // 
            // lbCommodityNameTip
            // 
            this.lbCommodityNameTip.AutoSize = true;
            this.lbCommodityNameTip.ForeColor = System.Drawing.Color.Red;
            this.lbCommodityNameTip.Location = new System.Drawing.Point(147, 80);
            this.lbCommodityNameTip.Name = "lbCommodityNameTip";
            this.lbCommodityNameTip.Size = new System.Drawing.Size(13, 17);
            this.lbCommodityNameTip.TabIndex = 135;
            this.lbCommodityNameTip.Text = "*";
            // 
            // cboCommodityNameValue
            // 
            this.cboCommodityNameValue.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboCommodityNameValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboCommodityNameValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodityNameValue.FormattingEnabled = true;
            this.cboCommodityNameValue.IntegralHeight = false;
            this.cboCommodityNameValue.IsDefineItemForeColor = false;
            this.cboCommodityNameValue.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodityNameValue.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodityNameValue.Location = new System.Drawing.Point(168, 75);
            this.cboCommodityNameValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCommodityNameValue.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityNameValue.Name = "cboCommodityNameValue";
            this.cboCommodityNameValue.PaddingLeft = 3;
            this.cboCommodityNameValue.PadValue = 0;
            this.cboCommodityNameValue.Size = new System.Drawing.Size(167, 24);
            this.cboCommodityNameValue.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodityNameValue.TabIndex = 1;
            this.cboCommodityNameValue.TextPadValue = 3;
            this.cboCommodityNameValue.SelectedIndexChanged += new System.EventHandler(this.cboCommodityNameValue_SelectedIndexChanged);
            // 
            // lbMaxTransferValue
            // 
            this.lbMaxTransferValue.AutoSize = true;
            this.lbMaxTransferValue.Location = new System.Drawing.Point(150, 213);
            this.lbMaxTransferValue.Name = "lbMaxTransferValue";
            this.lbMaxTransferValue.Size = new System.Drawing.Size(15, 17);
            this.lbMaxTransferValue.TabIndex = 133;
            this.lbMaxTransferValue.Text = "0";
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
            this.btnReset.Location = new System.Drawing.Point(153, 252);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(79, 25);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lbTransferQtyValue
            // 
            this.lbTransferQtyValue.AutoSize = true;
            this.lbTransferQtyValue.Location = new System.Drawing.Point(151, 185);
            this.lbTransferQtyValue.Name = "lbTransferQtyValue";
            this.lbTransferQtyValue.Size = new System.Drawing.Size(15, 17);
            this.lbTransferQtyValue.TabIndex = 131;
            this.lbTransferQtyValue.Text = "0";
            // 
            // lbTransferQuantityTip
            // 
            this.lbTransferQuantityTip.AutoSize = true;
            this.lbTransferQuantityTip.ForeColor = System.Drawing.Color.Red;
            this.lbTransferQuantityTip.Location = new System.Drawing.Point(145, 152);
            this.lbTransferQuantityTip.Name = "lbTransferQuantityTip";
            this.lbTransferQuantityTip.Size = new System.Drawing.Size(13, 17);
            this.lbTransferQuantityTip.TabIndex = 129;
            this.lbTransferQuantityTip.Text = "*";
            // 
            // tbTransferCount
            // 
            this.tbTransferCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tbTransferCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTransferCount.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Integer;
            this.tbTransferCount.Location = new System.Drawing.Point(164, 149);
            this.tbTransferCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTransferCount.Name = "tbTransferCount";
            this.tbTransferCount.Size = new System.Drawing.Size(168, 23);
            this.tbTransferCount.TabIndex = 3;
            this.tbTransferCount.TextChanged += new System.EventHandler(this.tbTransferCount_TextChanged);
            // 
            // lbTransferQuantity
            // 
            this.lbTransferQuantity.AutoSize = true;
            this.lbTransferQuantity.Location = new System.Drawing.Point(52, 151);
            this.lbTransferQuantity.Name = "lbTransferQuantity";
            this.lbTransferQuantity.Size = new System.Drawing.Size(56, 17);
            this.lbTransferQuantity.TabIndex = 127;
            this.lbTransferQuantity.Text = "过户件数";
            // 
            // lbMaxTransfer
            // 
            this.lbMaxTransfer.AutoSize = true;
            this.lbMaxTransfer.Location = new System.Drawing.Point(30, 213);
            this.lbMaxTransfer.Name = "lbMaxTransfer";
            this.lbMaxTransfer.Size = new System.Drawing.Size(80, 17);
            this.lbMaxTransfer.TabIndex = 126;
            this.lbMaxTransfer.Text = "最大过户件数";
            // 
            // lbAcceptIDTip
            // 
            this.lbAcceptIDTip.AutoSize = true;
            this.lbAcceptIDTip.ForeColor = System.Drawing.Color.Red;
            this.lbAcceptIDTip.Location = new System.Drawing.Point(144, 120);
            this.lbAcceptIDTip.Name = "lbAcceptIDTip";
            this.lbAcceptIDTip.Size = new System.Drawing.Size(13, 17);
            this.lbAcceptIDTip.TabIndex = 123;
            this.lbAcceptIDTip.Text = "*";
            // 
            // lbCommodityIDTip
            // 
            this.lbCommodityIDTip.AutoSize = true;
            this.lbCommodityIDTip.ForeColor = System.Drawing.Color.Red;
            this.lbCommodityIDTip.Location = new System.Drawing.Point(146, 45);
            this.lbCommodityIDTip.Name = "lbCommodityIDTip";
            this.lbCommodityIDTip.Size = new System.Drawing.Size(13, 17);
            this.lbCommodityIDTip.TabIndex = 124;
            this.lbCommodityIDTip.Text = "*";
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
            this.btnRegister.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnRegister.FlatAppearance.BorderSize = 0;
            this.btnRegister.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.IsSpecialBackColor = false;
            this.btnRegister.Location = new System.Drawing.Point(55, 252);
            this.btnRegister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(79, 25);
            this.btnRegister.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnRegister.TabIndex = 4;
            this.btnRegister.Text = "申请";
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // tbAcceptID
            // 
            this.tbAcceptID.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tbAcceptID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAcceptID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.tbAcceptID.Location = new System.Drawing.Point(165, 116);
            this.tbAcceptID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbAcceptID.Name = "tbAcceptID";
            this.tbAcceptID.Size = new System.Drawing.Size(168, 23);
            this.tbAcceptID.TabIndex = 2;
            // 
            // cbCommodityId
            // 
            this.cbCommodityId.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbCommodityId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCommodityId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommodityId.FormattingEnabled = true;
            this.cbCommodityId.IntegralHeight = false;
            this.cbCommodityId.IsDefineItemForeColor = false;
            this.cbCommodityId.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cbCommodityId.ItemForeColor = System.Drawing.Color.White;
            this.cbCommodityId.Location = new System.Drawing.Point(167, 40);
            this.cbCommodityId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCommodityId.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cbCommodityId.Name = "cbCommodityId";
            this.cbCommodityId.PaddingLeft = 3;
            this.cbCommodityId.PadValue = 0;
            this.cbCommodityId.Size = new System.Drawing.Size(167, 24);
            this.cbCommodityId.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cbCommodityId.TabIndex = 0;
            this.cbCommodityId.TextPadValue = 3;
            this.cbCommodityId.SelectedIndexChanged += new System.EventHandler(this.cbCommodityIDValue_SelectedIndexChanged);
            // 
            // lbTransfer
            // 
            this.lbTransfer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTransfer.Location = new System.Drawing.Point(0, 0);
            this.lbTransfer.Name = "lbTransfer";
            this.lbTransfer.Size = new System.Drawing.Size(368, 17);
            this.lbTransfer.TabIndex = 118;
            this.lbTransfer.Text = "过户申请";
            this.lbTransfer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTransferQty
            // 
            this.lbTransferQty.AutoSize = true;
            this.lbTransferQty.Location = new System.Drawing.Point(52, 187);
            this.lbTransferQty.Name = "lbTransferQty";
            this.lbTransferQty.Size = new System.Drawing.Size(56, 17);
            this.lbTransferQty.TabIndex = 113;
            this.lbTransferQty.Text = "过户数量";
            // 
            // lbAcceptID
            // 
            this.lbAcceptID.AutoSize = true;
            this.lbAcceptID.Location = new System.Drawing.Point(30, 117);
            this.lbAcceptID.Name = "lbAcceptID";
            this.lbAcceptID.Size = new System.Drawing.Size(68, 17);
            this.lbAcceptID.TabIndex = 114;
            this.lbAcceptID.Text = "受让方代码";
            // 
            // lbCommodityNameValue
            // 
            this.lbCommodityNameValue.AutoSize = true;
            this.lbCommodityNameValue.Location = new System.Drawing.Point(58, 78);
            this.lbCommodityNameValue.Name = "lbCommodityNameValue";
            this.lbCommodityNameValue.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityNameValue.TabIndex = 116;
            this.lbCommodityNameValue.Text = "商品名称";
            // 
            // lbCommdoityId
            // 
            this.lbCommdoityId.AutoSize = true;
            this.lbCommdoityId.Location = new System.Drawing.Point(58, 43);
            this.lbCommdoityId.Name = "lbCommdoityId";
            this.lbCommdoityId.Size = new System.Drawing.Size(56, 17);
            this.lbCommdoityId.TabIndex = 115;
            this.lbCommdoityId.Text = "商品代码";
            // 
            // IssueTransferQuery
            // 
            this.Controls.Add(this.dgvTransferQuery);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.lbSplit);
            this.Controls.Add(this.pnlTransferApply);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "IssueTransferQuery";
            this.Size = new System.Drawing.Size(960, 293);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransferQuery)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.pnlTransferApply.ResumeLayout(false);
            this.pnlTransferApply.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvTransferQuery;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSearch;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityID;
        private System.Windows.Forms.Label lbCommodityName;
        private System.Windows.Forms.Label lbCommodityID;
        private System.Windows.Forms.Panel pnlTransferApply;
        private System.Windows.Forms.Label lbMaxTransferValue;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
        private System.Windows.Forms.Label lbTransferQtyValue;
        private System.Windows.Forms.Label lbTransferQuantityTip;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbTransferCount;
        private System.Windows.Forms.Label lbTransferQuantity;
        private System.Windows.Forms.Label lbMaxTransfer;
        private System.Windows.Forms.Label lbAcceptIDTip;
        private System.Windows.Forms.Label lbCommodityIDTip;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRegister;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbAcceptID;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cbCommodityId;
        private System.Windows.Forms.Label lbTransfer;
        private System.Windows.Forms.Label lbTransferQty;
        private System.Windows.Forms.Label lbAcceptID;
        private System.Windows.Forms.Label lbCommodityNameValue;
        private System.Windows.Forms.Label lbCommdoityId;
        private System.Windows.Forms.Label lbCommodityNameTip;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityNameValue;
        private System.Windows.Forms.Label lbSplit;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnQueryReset;
    }
}

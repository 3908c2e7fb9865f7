namespace IssueTradeView.IssueOperateControl
{
    partial class IssueCommodityQuery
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssueCommodityQuery));
            this.dgvIssueCommodityQuery = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnSearch = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.tbCommodityName = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.tbCommodityID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIssueCommodityQuery)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvIssueCommodityQuery
            // 
            this.dgvIssueCommodityQuery.AllowUserToAddRows = false;
            this.dgvIssueCommodityQuery.AllowUserToDeleteRows = false;
            this.dgvIssueCommodityQuery.AllowUserToOrderColumns = true;
            this.dgvIssueCommodityQuery.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvIssueCommodityQuery.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIssueCommodityQuery.BackgroundColor = System.Drawing.Color.White;
            this.dgvIssueCommodityQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvIssueCommodityQuery.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvIssueCommodityQuery.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIssueCommodityQuery.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIssueCommodityQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIssueCommodityQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIssueCommodityQuery.EnableHeadersVisualStyles = false;
            this.dgvIssueCommodityQuery.IsScrollHVisible = true;
            this.dgvIssueCommodityQuery.Location = new System.Drawing.Point(0, 40);
            this.dgvIssueCommodityQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvIssueCommodityQuery.MultiSelect = false;
            this.dgvIssueCommodityQuery.Name = "dgvIssueCommodityQuery";
            this.dgvIssueCommodityQuery.ReadOnly = true;
            this.dgvIssueCommodityQuery.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvIssueCommodityQuery.RowHeadersVisible = false;
            this.dgvIssueCommodityQuery.RowHeadersWidth = 23;
            this.dgvIssueCommodityQuery.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvIssueCommodityQuery.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvIssueCommodityQuery.RowTemplate.Height = 23;
            this.dgvIssueCommodityQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIssueCommodityQuery.Size = new System.Drawing.Size(804, 347);
            this.dgvIssueCommodityQuery.TabIndex = 0;
            this.dgvIssueCommodityQuery.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvIssueCommodityQuery_CellMouseClick);
            this.dgvIssueCommodityQuery.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseEnter);
            this.dgvIssueCommodityQuery.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseLeave);
            this.dgvIssueCommodityQuery.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseMove);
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
            this.pnlFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(804, 40);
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
            this.btnReset.Location = new System.Drawing.Point(534, 9);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.OrangeBtn;
            this.btnReset.TabIndex = 139;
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
            this.btnSearch.Location = new System.Drawing.Point(463, 6);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(65, 29);
            this.btnSearch.Style = OwnDrawControl.ControlStyleEnum.OrangeBtn;
            this.btnSearch.TabIndex = 41;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tbCommodityName
            // 
            this.tbCommodityName.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityName.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Chinese;
            this.tbCommodityName.Location = new System.Drawing.Point(316, 8);
            this.tbCommodityName.Name = "tbCommodityName";
            this.tbCommodityName.Size = new System.Drawing.Size(140, 23);
            this.tbCommodityName.TabIndex = 40;
            // 
            // tbCommodityID
            // 
            this.tbCommodityID.BorderColor = System.Drawing.Color.LightGray;
            this.tbCommodityID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Chinese;
            this.tbCommodityID.Location = new System.Drawing.Point(90, 8);
            this.tbCommodityID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbCommodityID.Name = "tbCommodityID";
            this.tbCommodityID.Size = new System.Drawing.Size(140, 23);
            this.tbCommodityID.TabIndex = 39;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(237, 11);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityName.TabIndex = 37;
            this.lbCommodityName.Text = "商品名称";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(10, 11);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityID.TabIndex = 38;
            this.lbCommodityID.Text = "商品代码";
            // 
            // IssueCommodityQuery
            // 
            this.Controls.Add(this.dgvIssueCommodityQuery);
            this.Controls.Add(this.pnlFilter);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "IssueCommodityQuery";
            this.Size = new System.Drawing.Size(804, 387);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIssueCommodityQuery)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvIssueCommodityQuery;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSearch;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityID;
        private System.Windows.Forms.Label lbCommodityName;
        private System.Windows.Forms.Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
    }
}

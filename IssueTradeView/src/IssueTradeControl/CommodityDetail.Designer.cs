namespace IssueTradeView.IssueTradeControl
{
    partial class CommodityDetail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommodityDetail));
            this.myDgCommmodityDetail = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnRefresh = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.cboCommodityCode = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lbCommodityCode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.myDgCommmodityDetail)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // myDgCommmodityDetail
            // 
            this.myDgCommmodityDetail.AllowUserToAddRows = false;
            this.myDgCommmodityDetail.AllowUserToDeleteRows = false;
            this.myDgCommmodityDetail.AllowUserToOrderColumns = true;
            this.myDgCommmodityDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.myDgCommmodityDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.myDgCommmodityDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myDgCommmodityDetail.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.myDgCommmodityDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.myDgCommmodityDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.myDgCommmodityDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.myDgCommmodityDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.myDgCommmodityDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myDgCommmodityDetail.EnableHeadersVisualStyles = false;
            this.myDgCommmodityDetail.IsScrollHVisible = false;
            this.myDgCommmodityDetail.Location = new System.Drawing.Point(0, 30);
            this.myDgCommmodityDetail.MultiSelect = false;
            this.myDgCommmodityDetail.Name = "myDgCommmodityDetail";
            this.myDgCommmodityDetail.ReadOnly = true;
            this.myDgCommmodityDetail.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.myDgCommmodityDetail.RowHeadersVisible = false;
            this.myDgCommmodityDetail.RowHeadersWidth = 23;
            this.myDgCommmodityDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.myDgCommmodityDetail.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.myDgCommmodityDetail.RowTemplate.Height = 23;
            this.myDgCommmodityDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDgCommmodityDetail.Size = new System.Drawing.Size(889, 525);
            this.myDgCommmodityDetail.TabIndex = 0;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.cboCommodityName);
            this.pnlFilter.Controls.Add(this.cboCommodityCode);
            this.pnlFilter.Controls.Add(this.lbCommodityCode);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(889, 30);
            this.pnlFilter.TabIndex = 3;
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
            this.btnRefresh.Location = new System.Drawing.Point(408, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(56, 19);
            this.btnRefresh.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnRefresh.TabIndex = 157;
            this.btnRefresh.Text = "查询";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Visible = false;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(209, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityName.TabIndex = 155;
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
            this.cboCommodityName.Location = new System.Drawing.Point(272, 3);
            this.cboCommodityName.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.PaddingLeft = 3;
            this.cboCommodityName.PadValue = 0;
            this.cboCommodityName.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityName.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodityName.TabIndex = 156;
            this.cboCommodityName.TextPadValue = 3;
            this.cboCommodityName.TextChanged += new System.EventHandler(this.cboCommodityCode_TextChanged);
            // 
            // cboCommodityCode
            // 
            this.cboCommodityCode.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboCommodityCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboCommodityCode.FormattingEnabled = true;
            this.cboCommodityCode.IntegralHeight = false;
            this.cboCommodityCode.IsDefineItemForeColor = false;
            this.cboCommodityCode.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodityCode.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodityCode.Location = new System.Drawing.Point(78, 3);
            this.cboCommodityCode.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodityCode.Name = "cboCommodityCode";
            this.cboCommodityCode.PaddingLeft = 3;
            this.cboCommodityCode.PadValue = 0;
            this.cboCommodityCode.Size = new System.Drawing.Size(121, 22);
            this.cboCommodityCode.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodityCode.TabIndex = 152;
            this.cboCommodityCode.TextPadValue = 3;
            this.cboCommodityCode.TextChanged += new System.EventHandler(this.cboCommodityCode_TextChanged);
            // 
            // lbCommodityCode
            // 
            this.lbCommodityCode.AutoSize = true;
            this.lbCommodityCode.Location = new System.Drawing.Point(15, 8);
            this.lbCommodityCode.Name = "lbCommodityCode";
            this.lbCommodityCode.Size = new System.Drawing.Size(53, 12);
            this.lbCommodityCode.TabIndex = 151;
            this.lbCommodityCode.Text = "商品代码";
            // 
            // CommodityDetail
            // 
            this.Controls.Add(this.myDgCommmodityDetail);
            this.Controls.Add(this.pnlFilter);
            this.Name = "CommodityDetail";
            this.Size = new System.Drawing.Size(889, 555);
            ((System.ComponentModel.ISupportInitialize)(this.myDgCommmodityDetail)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView myDgCommmodityDetail;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityCode;
        private System.Windows.Forms.Label lbCommodityCode;
        private System.Windows.Forms.Label lbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRefresh;
    }
}

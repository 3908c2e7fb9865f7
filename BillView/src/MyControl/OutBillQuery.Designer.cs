namespace BillView.MyControl
{
    partial class OutBillQuery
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutBillQuery));
            this.contextMenuStripOutBillApply = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgvOutBillApply = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.labStyle = new System.Windows.Forms.Label();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnQuery = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.txtBillID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labBillID = new System.Windows.Forms.Label();
            this.cbOutBillMode = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripOutBillApply
            // 
            this.contextMenuStripOutBillApply.Name = "contextMenuStripOutBillApply";
            this.contextMenuStripOutBillApply.Size = new System.Drawing.Size(61, 4);
            // 
            // dgvOutBillApply
            // 
            this.dgvOutBillApply.BtnMouseOverColor = System.Drawing.Color.Blue;
            this.dgvOutBillApply.DataSource = null;
            this.dgvOutBillApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutBillApply.EnablePerPage = false;
            this.dgvOutBillApply.HasTotalRow = false;
            this.dgvOutBillApply.IsShowTotalRow = false;
            this.dgvOutBillApply.Location = new System.Drawing.Point(0, 61);
            this.dgvOutBillApply.Name = "dgvOutBillApply";
            this.dgvOutBillApply.NumPerPage = 10;
            this.dgvOutBillApply.Size = new System.Drawing.Size(626, 274);
            this.dgvOutBillApply.TabIndex = 13;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.labStyle);
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.btnQuery);
            this.pnlFilter.Controls.Add(this.txtBillID);
            this.pnlFilter.Controls.Add(this.labBillID);
            this.pnlFilter.Controls.Add(this.cbOutBillMode);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(626, 61);
            this.pnlFilter.TabIndex = 14;
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Location = new System.Drawing.Point(219, 25);
            this.labStyle.Name = "labStyle";
            this.labStyle.Size = new System.Drawing.Size(65, 12);
            this.labStyle.TabIndex = 142;
            this.labStyle.Text = "出库方式：";
            this.labStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnReset.Location = new System.Drawing.Point(490, 20);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = ((OwnDrawControl.ControlStyleEnum)(1));
            this.btnReset.TabIndex = 141;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Angle = 0;
            this.btnQuery.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnQuery.BrushColorTop = System.Drawing.Color.Blue;
            this.btnQuery.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnQuery.FilletRadius = 2;
            this.btnQuery.IsSpecialBackColor = false;
            this.btnQuery.Location = new System.Drawing.Point(396, 20);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Style = ((OwnDrawControl.ControlStyleEnum)(1));
            this.btnQuery.TabIndex = 15;
            this.btnQuery.Text = "立即搜索";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtBillID
            // 
            this.txtBillID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtBillID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillID.DataType = ((OwnDrawControl.Zenvovel.Control.MyTextBox.DataType)(0));
            this.txtBillID.Location = new System.Drawing.Point(81, 20);
            this.txtBillID.Multiline = true;
            this.txtBillID.Name = "txtBillID";
            this.txtBillID.Size = new System.Drawing.Size(118, 21);
            this.txtBillID.TabIndex = 14;
            this.txtBillID.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtBillID.WordWrap = false;
            this.txtBillID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillID_KeyPress);
            // 
            // labBillID
            // 
            this.labBillID.AutoSize = true;
            this.labBillID.Location = new System.Drawing.Point(23, 20);
            this.labBillID.Name = "labBillID";
            this.labBillID.Size = new System.Drawing.Size(53, 12);
            this.labBillID.TabIndex = 13;
            this.labBillID.Text = "仓单号：";
            this.labBillID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOutBillMode
            // 
            this.cbOutBillMode.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbOutBillMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOutBillMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutBillMode.FormattingEnabled = true;
            this.cbOutBillMode.IntegralHeight = false;
            this.cbOutBillMode.IsDefineItemForeColor = false;
            this.cbOutBillMode.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cbOutBillMode.ItemForeColor = System.Drawing.Color.White;
            this.cbOutBillMode.Location = new System.Drawing.Point(280, 22);
            this.cbOutBillMode.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cbOutBillMode.Name = "cbOutBillMode";
            this.cbOutBillMode.PaddingLeft = 3;
            this.cbOutBillMode.PadValue = 0;
            this.cbOutBillMode.Size = new System.Drawing.Size(121, 22);
            this.cbOutBillMode.Style = ((OwnDrawControl.ControlStyleEnum)(1));
            this.cbOutBillMode.TabIndex = 41;
            this.cbOutBillMode.TextPadValue = 3;
            this.cbOutBillMode.SelectedIndexChanged += new System.EventHandler(this.cbOutBillMode_SelectedIndexChanged);
            // 
            // OutBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvOutBillApply);
            this.Controls.Add(this.pnlFilter);
            this.Name = "OutBillQuery";
            this.Size = new System.Drawing.Size(626, 335);
            this.Load += new System.EventHandler(this.OutBillQuery_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripOutBillApply;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvOutBillApply;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnQuery;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBillID;
        private System.Windows.Forms.Label labBillID;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnReset;
        private System.Windows.Forms.Label labStyle;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cbOutBillMode;
    }
}

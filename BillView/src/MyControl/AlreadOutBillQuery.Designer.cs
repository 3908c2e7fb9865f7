namespace BillView.MyControl
{
    partial class AlreadOutBillQuery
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
            this.contextMenuStripAlreadOutBill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgvAlreadOutBill = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnQuery = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.txtBillID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labBillID = new System.Windows.Forms.Label();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripAlreadOutBill
            // 
            this.contextMenuStripAlreadOutBill.Name = "contextMenuStripAlreadOutBill";
            this.contextMenuStripAlreadOutBill.Size = new System.Drawing.Size(61, 4);
            // 
            // dgvAlreadOutBill
            // 
            this.dgvAlreadOutBill.BtnMouseOverColor = System.Drawing.Color.Blue;
            this.dgvAlreadOutBill.DataSource = null;
            this.dgvAlreadOutBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlreadOutBill.EnablePerPage = false;
            this.dgvAlreadOutBill.HasTotalRow = false;
            this.dgvAlreadOutBill.IsShowTotalRow = false;
            this.dgvAlreadOutBill.Location = new System.Drawing.Point(0, 61);
            this.dgvAlreadOutBill.Name = "dgvAlreadOutBill";
            this.dgvAlreadOutBill.NumPerPage = 10;
            this.dgvAlreadOutBill.Size = new System.Drawing.Size(626, 274);
            this.dgvAlreadOutBill.TabIndex = 13;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.btnQuery);
            this.pnlFilter.Controls.Add(this.txtBillID);
            this.pnlFilter.Controls.Add(this.labBillID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(626, 61);
            this.pnlFilter.TabIndex = 14;
            // 
            // btnReset
            // 
            this.btnReset.Angle = 0;
            this.btnReset.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnReset.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnReset.BrushColorTop = System.Drawing.Color.Blue;
            this.btnReset.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnReset.FilletRadius = 2;
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.IsSpecialBackColor = false;
            this.btnReset.Location = new System.Drawing.Point(311, 20);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Default;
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
            this.btnQuery.Location = new System.Drawing.Point(217, 20);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.btnQuery.TabIndex = 15;
            this.btnQuery.Text = "立即搜索";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtBillID
            // 
            this.txtBillID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtBillID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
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
            this.labBillID.Location = new System.Drawing.Point(23, 24);
            this.labBillID.Name = "labBillID";
            this.labBillID.Size = new System.Drawing.Size(53, 12);
            this.labBillID.TabIndex = 13;
            this.labBillID.Text = "仓单号：";
            this.labBillID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AlreadOutBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvAlreadOutBill);
            this.Controls.Add(this.pnlFilter);
            this.Name = "AlreadOutBillQuery";
            this.Size = new System.Drawing.Size(626, 335);
            this.Load += new System.EventHandler(this.AlreadOutBillQuery_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripAlreadOutBill;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvAlreadOutBill;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnQuery;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnReset;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBillID;
        private System.Windows.Forms.Label labBillID;
    }
}

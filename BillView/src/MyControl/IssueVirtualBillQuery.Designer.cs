namespace BillView.MyControl
{
    partial class IssueVirtualBillQuery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssueVirtualBillQuery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle_OutBillApply = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2_columnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2_defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnQuery = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.txtBillID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labBillID = new System.Windows.Forms.Label();
            this.dgvData = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.contextMenuStripOutBillApply = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnReset);
            this.panelTop.Controls.Add(this.btnQuery);
            this.panelTop.Controls.Add(this.txtBillID);
            this.panelTop.Controls.Add(this.labBillID);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(684, 60);
            this.panelTop.TabIndex = 2;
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
            this.btnReset.Location = new System.Drawing.Point(311, 19);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Style1;
            this.btnReset.TabIndex = 145;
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
            this.btnQuery.Location = new System.Drawing.Point(217, 19);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Style = OwnDrawControl.ControlStyleEnum.Style1;
            this.btnQuery.TabIndex = 144;
            this.btnQuery.Text = "立即搜索";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtBillID
            // 
            this.txtBillID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtBillID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Int;
            this.txtBillID.Location = new System.Drawing.Point(79, 19);
            this.txtBillID.Multiline = true;
            this.txtBillID.Name = "txtBillID";
            this.txtBillID.Size = new System.Drawing.Size(118, 21);
            this.txtBillID.TabIndex = 143;
            this.txtBillID.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtBillID.WordWrap = false;
            // 
            // labBillID
            // 
            this.labBillID.AutoSize = true;
            this.labBillID.Location = new System.Drawing.Point(21, 19);
            this.labBillID.Name = "labBillID";
            this.labBillID.Size = new System.Drawing.Size(53, 12);
            this.labBillID.TabIndex = 142;
            this.labBillID.Text = "仓单号：";
            this.labBillID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToOrderColumns = true;
            this.dgvData.AllowUserToResizeRows = false;
            dataGridViewCellStyle_OutBillApply.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle_OutBillApply.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle_OutBillApply.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle_OutBillApply;
            this.dgvData.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvData.ColumnBorderColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2_columnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2_columnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2_columnHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle2_columnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2_columnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2_columnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2_columnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2_columnHeadersDefaultCellStyle;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2_defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2_defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2_defaultCellStyle.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle2_defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2_defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2_defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2_defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle2_defaultCellStyle;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.IsScrollHVisible = true;
            this.dgvData.Location = new System.Drawing.Point(0, 60);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowHeadersWidth = 23;
            this.dgvData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(684, 344);
            this.dgvData.TabIndex = 9;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseClick);
            // 
            // contextMenuStripOutBillApply
            // 
            this.contextMenuStripOutBillApply.Name = "contextMenuStripOutBillApply";
            this.contextMenuStripOutBillApply.Size = new System.Drawing.Size(61, 4);
            // 
            // IssueVirtualBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.panelTop);
            this.Name = "IssueVirtualBillQuery";
            this.Size = new System.Drawing.Size(684, 404);
            this.Load += new System.EventHandler(this.IssueVirtualBillQuery_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelTop;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnReset;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnQuery;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBillID;
        private System.Windows.Forms.Label labBillID;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOutBillApply;   //出库申请快捷菜单
    }
}

namespace UserInfoView
{
    partial class PickupSelectAddress
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMain = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.pnlAddressLIst = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.pnlAdd = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.lblAddAddress = new System.Windows.Forms.Label();
            this.dgvAddressInfo = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.lbTip = new System.Windows.Forms.Label();
            this.btnSure = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnAdd = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.pnlAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddressInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Alpha = 255;
            this.pnlMain.BorderColor = System.Drawing.Color.Empty;
            this.pnlMain.BorderWidth = 1;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMain.Location = new System.Drawing.Point(1, 37);
            this.pnlMain.MouseMoveColor = System.Drawing.Color.Empty;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(748, 362);
            this.pnlMain.TabIndex = 9;
            // 
            // pnlAddressLIst
            // 
            this.pnlAddressLIst.Alpha = 255;
            this.pnlAddressLIst.AutoScroll = true;
            this.pnlAddressLIst.BorderColor = System.Drawing.Color.Empty;
            this.pnlAddressLIst.BorderWidth = 1;
            this.pnlAddressLIst.Location = new System.Drawing.Point(0, 34);
            this.pnlAddressLIst.MouseMoveColor = System.Drawing.Color.Empty;
            this.pnlAddressLIst.Name = "pnlAddressLIst";
            this.pnlAddressLIst.Size = new System.Drawing.Size(725, 365);
            this.pnlAddressLIst.TabIndex = 3;
            this.pnlAddressLIst.Visible = false;
            // 
            // pnlAdd
            // 
            this.pnlAdd.Alpha = 255;
            this.pnlAdd.BorderColor = System.Drawing.Color.Empty;
            this.pnlAdd.BorderWidth = 1;
            this.pnlAdd.Controls.Add(this.btnAdd);
            this.pnlAdd.Controls.Add(this.btnSure);
            this.pnlAdd.Controls.Add(this.lblAddAddress);
            this.pnlAdd.Controls.Add(this.dgvAddressInfo);
            this.pnlAdd.Controls.Add(this.lbTip);
            this.pnlAdd.Location = new System.Drawing.Point(0, 35);
            this.pnlAdd.MouseMoveColor = System.Drawing.Color.Empty;
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Size = new System.Drawing.Size(749, 362);
            this.pnlAdd.TabIndex = 0;
            // 
            // lblAddAddress
            // 
            this.lblAddAddress.Location = new System.Drawing.Point(70, 330);
            this.lblAddAddress.Name = "lblAddAddress";
            this.lblAddAddress.Size = new System.Drawing.Size(102, 30);
            this.lblAddAddress.TabIndex = 0;
            this.lblAddAddress.Text = "+添加新地址";
            this.lblAddAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddAddress.Visible = false;
            this.lblAddAddress.Click += new System.EventHandler(this.lblAddAddress_Click);
            // 
            // dgvAddressInfo
            // 
            this.dgvAddressInfo.AllowUserToAddRows = false;
            this.dgvAddressInfo.AllowUserToDeleteRows = false;
            this.dgvAddressInfo.AllowUserToOrderColumns = true;
            this.dgvAddressInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAddressInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAddressInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvAddressInfo.ColumnBorderColor = System.Drawing.Color.White;
            this.dgvAddressInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(25, 111, 166);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddressInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAddressInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAddressInfo.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAddressInfo.EnableHeadersVisualStyles = false;
            this.dgvAddressInfo.IsScrollHVisible = true;
            this.dgvAddressInfo.Location = new System.Drawing.Point(0, -1);
            this.dgvAddressInfo.MultiSelect = false;
            this.dgvAddressInfo.Name = "dgvAddressInfo";
            this.dgvAddressInfo.ReadOnly = true;
            this.dgvAddressInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAddressInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAddressInfo.RowHeadersVisible = false;
            this.dgvAddressInfo.RowHeadersWidth = 23;
            this.dgvAddressInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(209, 226, 236);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAddressInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAddressInfo.RowTemplate.Height = 23;
            this.dgvAddressInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAddressInfo.Size = new System.Drawing.Size(749, 328);
            this.dgvAddressInfo.TabIndex = 47;
            this.dgvAddressInfo.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAddressInfo_CellMouseUp);
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.Location = new System.Drawing.Point(276, 120);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(65, 12);
            this.lbTip.TabIndex = 50;
            this.lbTip.Text = "未找到记录";
            // 
            // btnSure
            // 
            this.btnSure.Angle = 0;
            this.btnSure.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnSure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSure.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSure.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSure.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSure.FilletRadius = 2;
            this.btnSure.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.btnSure.FlatAppearance.BorderSize = 0;
            this.btnSure.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.btnSure.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.IsSpecialBackColor = false;
            this.btnSure.Location = new System.Drawing.Point(278, 333);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(56, 21);
            this.btnSure.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnSure.TabIndex = 51;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Angle = 0;
            this.btnAdd.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdd.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnAdd.BrushColorTop = System.Drawing.Color.Blue;
            this.btnAdd.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.FilletRadius = 2;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.IsSpecialBackColor = false;
            this.btnAdd.Location = new System.Drawing.Point(388, 333);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 21);
            this.btnAdd.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnAdd.TabIndex = 52;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.lblAddAddress_Click);
            // 
            // PickupSelectAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 400);
            this.Controls.Add(this.pnlAdd);
            this.Controls.Add(this.pnlAddressLIst);
            this.Controls.Add(this.pnlMain);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "PickupSelectAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PickupSelectAddress";
            this.Load += new System.EventHandler(this.PickupSelectAddress_Load);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.pnlAddressLIst, 0);
            this.Controls.SetChildIndex(this.pnlAdd, 0);
            this.pnlAdd.ResumeLayout(false);
            this.pnlAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddressInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlMain;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlAdd;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvAddressInfo;
        private System.Windows.Forms.Label lblAddAddress;
        private System.Windows.Forms.Label lbTip;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlAddressLIst;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnAdd;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnSure;
    }
}

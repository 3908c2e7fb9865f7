namespace UserInfoView
{
    partial class CommonEquipmentQueryFrm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.mdgCommonEqu = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdgCommonEqu)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.mdgCommonEqu);
            this.pnlAll.Controls.Add(this.label1);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAll.Location = new System.Drawing.Point(1, 31);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(598, 368);
            this.pnlAll.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(598, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "常用设备维护：您可以删除列表中的设备，删除后在该设备登录需要重新进行身份验证        ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mdgCommonEqu
            // 
            this.mdgCommonEqu.AllowUserToAddRows = false;
            this.mdgCommonEqu.AllowUserToDeleteRows = false;
            this.mdgCommonEqu.AllowUserToOrderColumns = true;
            this.mdgCommonEqu.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.mdgCommonEqu.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mdgCommonEqu.BackgroundColor = System.Drawing.SystemColors.Control;
            this.mdgCommonEqu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mdgCommonEqu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.mdgCommonEqu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mdgCommonEqu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdgCommonEqu.EnableHeadersVisualStyles = false;
            this.mdgCommonEqu.Location = new System.Drawing.Point(0, 25);
            this.mdgCommonEqu.MultiSelect = false;
            this.mdgCommonEqu.Name = "mdgCommonEqu";
            this.mdgCommonEqu.ReadOnly = true;
            this.mdgCommonEqu.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.mdgCommonEqu.RowHeadersVisible = false;
            this.mdgCommonEqu.RowHeadersWidth = 23;
            this.mdgCommonEqu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.mdgCommonEqu.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.mdgCommonEqu.RowTemplate.Height = 23;
            this.mdgCommonEqu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mdgCommonEqu.Size = new System.Drawing.Size(598, 343);
            this.mdgCommonEqu.TabIndex = 1;
            // 
            // CommonEquipmentQueryFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.pnlAll);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CommonEquipmentQueryFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "常用号设备";
            this.TitleFontColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.CommonEquipmentQueryFrm_Load);
            this.Controls.SetChildIndex(this.pnlAll, 0);
            this.pnlAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mdgCommonEqu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.Label label1;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView mdgCommonEqu;

    }
}

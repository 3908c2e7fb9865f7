namespace BankView
{
    partial class BankForm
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
            this.dgvFundsRecords = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFundsRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFundsRecords
            // 
            this.dgvFundsRecords.AllowUserToAddRows = false;
            this.dgvFundsRecords.AllowUserToDeleteRows = false;
            this.dgvFundsRecords.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvFundsRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFundsRecords.Name = "dgvFundsRecords";
            this.dgvFundsRecords.ReadOnly = true;
            this.dgvFundsRecords.RowHeadersVisible = false;
            this.dgvFundsRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFundsRecords.TabIndex = 0;
            // 
            // BankForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dgvFundsRecords);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BankForm";
            this.Padding = new System.Windows.Forms.Padding(1, 31, 1, 1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "银行接口";
            this.TitleFontColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.BankForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFundsRecords)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvFundsRecords;
    }
}

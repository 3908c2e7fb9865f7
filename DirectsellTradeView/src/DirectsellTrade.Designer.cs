namespace DirectsellTradeView
{
    partial class DirectsellTrade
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

        private void InitializeComponent()
        {
            this.dgvTradeDetail = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTradeDetail
            // 
            this.dgvTradeDetail.AllowUserToAddRows = false;
            this.dgvTradeDetail.ReadOnly = true;
            this.dgvTradeDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTradeDetail.Location = new System.Drawing.Point(1, 29);
            this.dgvTradeDetail.Name = "dgvTradeDetail";
            this.dgvTradeDetail.Size = new System.Drawing.Size(798, 470);
            this.dgvTradeDetail.TabIndex = 0;
            // 
            // DirectsellTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dgvTradeDetail);
            this.Name = "DirectsellTrade";
            this.Text = "现货应价交易";
            this.Load += new System.EventHandler(this.DirectsellTrade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeDetail)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvTradeDetail;
    }
}

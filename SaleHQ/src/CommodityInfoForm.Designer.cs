namespace SaleHQ
{
    partial class CommodityInfoForm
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
            this.dgvCommodityInfo = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCommodityInfo
            // 
            this.dgvCommodityInfo.AllowUserToAddRows = false;
            this.dgvCommodityInfo.ReadOnly = true;
            this.dgvCommodityInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCommodityInfo.Location = new System.Drawing.Point(1, 29);
            this.dgvCommodityInfo.Name = "dgvCommodityInfo";
            this.dgvCommodityInfo.Size = new System.Drawing.Size(898, 130);
            this.dgvCommodityInfo.TabIndex = 0;
            // 
            // CommodityInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 160);
            this.Controls.Add(this.dgvCommodityInfo);
            this.Name = "CommodityInfoForm";
            this.Text = "商品信息";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvCommodityInfo;
    }
}

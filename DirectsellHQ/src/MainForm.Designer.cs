namespace DirectsellHQ
{
    partial class MainForm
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
            this.pnlHQ = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlHQ
            // 
            this.pnlHQ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHQ.Location = new System.Drawing.Point(1, 29);
            this.pnlHQ.Name = "pnlHQ";
            this.pnlHQ.Size = new System.Drawing.Size(798, 570);
            this.pnlHQ.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pnlHQ);
            this.Name = "MainForm";
            this.Text = "购销挂单行情";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlHQ;
    }
}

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
            this.tabBank = new System.Windows.Forms.TabControl();
            this.tabInOutFund = new System.Windows.Forms.TabPage();
            this.dgvFundsRecords = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.tabRegest = new System.Windows.Forms.TabPage();
            this.dgvRegest = new System.Windows.Forms.DataGridView();
            this.tabTransfer = new System.Windows.Forms.TabPage();
            this.dgvTransfer = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.tabFundFlow = new System.Windows.Forms.TabPage();
            this.dgvFundFlow = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.tabSubBankInfo = new System.Windows.Forms.TabPage();
            this.dgvSubBankInfo = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubBankInfo)).BeginInit();
            this.tabBank.SuspendLayout();
            this.tabInOutFund.SuspendLayout();
            this.tabRegest.SuspendLayout();
            this.tabTransfer.SuspendLayout();
            this.tabFundFlow.SuspendLayout();
            this.tabSubBankInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBank
            // 
            this.tabBank.Controls.Add(this.tabInOutFund);
            this.tabBank.Controls.Add(this.tabRegest);
            this.tabBank.Controls.Add(this.tabTransfer);
            this.tabBank.Controls.Add(this.tabFundFlow);
            this.tabBank.Controls.Add(this.tabSubBankInfo);
            this.tabBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBank.Name = "tabBank";
            this.tabBank.SelectedIndex = 0;
            this.tabBank.TabIndex = 0;
            this.tabBank.SelectedIndexChanged += new System.EventHandler(this.tabBank_SelectedIndexChanged);
            // 
            // tabInOutFund
            // 
            this.tabInOutFund.Controls.Add(this.dgvFundsRecords);
            this.tabInOutFund.Name = "tabInOutFund";
            this.tabInOutFund.TabIndex = 0;
            this.tabInOutFund.Text = "转入转出";
            // 
            // dgvFundsRecords
            // 
            this.dgvFundsRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFundsRecords.Name = "dgvFundsRecords";
            this.dgvFundsRecords.TabIndex = 0;
            // 
            // tabRegest
            // 
            this.tabRegest.Controls.Add(this.dgvRegest);
            this.tabRegest.Name = "tabRegest";
            this.tabRegest.TabIndex = 1;
            this.tabRegest.Text = "银证登记";
            // 
            // dgvRegest
            // 
            this.dgvRegest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRegest.Name = "dgvRegest";
            this.dgvRegest.TabIndex = 0;
            // 
            // tabTransfer
            // 
            this.tabTransfer.Controls.Add(this.dgvTransfer);
            this.tabTransfer.Name = "tabTransfer";
            this.tabTransfer.TabIndex = 2;
            this.tabTransfer.Text = "银期转帐";
            // 
            // dgvTransfer
            // 
            this.dgvTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTransfer.Name = "dgvTransfer";
            this.dgvTransfer.TabIndex = 0;
            // 
            // tabFundFlow
            // 
            this.tabFundFlow.Controls.Add(this.dgvFundFlow);
            this.tabFundFlow.Name = "tabFundFlow";
            this.tabFundFlow.TabIndex = 3;
            this.tabFundFlow.Text = "资金流水";
            // 
            // dgvFundFlow
            // 
            this.dgvFundFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFundFlow.Name = "dgvFundFlow";
            this.dgvFundFlow.TabIndex = 0;
            // 
            // tabSubBankInfo
            // 
            this.tabSubBankInfo.Controls.Add(this.dgvSubBankInfo);
            this.tabSubBankInfo.Name = "tabSubBankInfo";
            this.tabSubBankInfo.TabIndex = 4;
            this.tabSubBankInfo.Text = "签约银行";
            // 
            // dgvSubBankInfo
            // 
            this.dgvSubBankInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSubBankInfo.Name = "dgvSubBankInfo";
            this.dgvSubBankInfo.TabIndex = 0;
            // 
            // BankForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.tabBank);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BankForm";
            this.Padding = new System.Windows.Forms.Padding(1, 31, 1, 1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "银行接口";
            this.TitleFontColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.BankForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubBankInfo)).EndInit();
            this.tabBank.ResumeLayout(false);
            this.tabInOutFund.ResumeLayout(false);
            this.tabRegest.ResumeLayout(false);
            this.tabTransfer.ResumeLayout(false);
            this.tabFundFlow.ResumeLayout(false);
            this.tabSubBankInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabBank;
        private System.Windows.Forms.TabPage tabInOutFund;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvFundsRecords;
        private System.Windows.Forms.TabPage tabRegest;
        private System.Windows.Forms.DataGridView dgvRegest;
        private System.Windows.Forms.TabPage tabTransfer;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvTransfer;
        private System.Windows.Forms.TabPage tabFundFlow;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvFundFlow;
        private System.Windows.Forms.TabPage tabSubBankInfo;
        private System.Windows.Forms.DataGridView dgvSubBankInfo;
    }
}

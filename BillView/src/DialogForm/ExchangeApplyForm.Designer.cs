namespace BillView.DialogForm
{
    partial class ExchangeApplyForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnApply = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.txtMinLastAmount = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.txtExchangeAmount = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.cbExchangeAddr = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.lblBillID = new System.Windows.Forms.Label();
            this.lblCommodityID = new System.Windows.Forms.Label();
            this.lblMinLastAmountTitle = new System.Windows.Forms.Label();
            this.lblExchangeAmountTitle = new System.Windows.Forms.Label();
            this.lblExchangeAddr = new System.Windows.Forms.Label();
            this.lblCommodityNameTitle = new System.Windows.Forms.Label();
            this.lblCommodityIDTitle = new System.Windows.Forms.Label();
            this.lbBillQty = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.lbBillQty);
            this.panelMain.Controls.Add(this.label3);
            this.panelMain.Controls.Add(this.lblLocation);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.btnApply);
            this.panelMain.Controls.Add(this.txtMinLastAmount);
            this.panelMain.Controls.Add(this.txtExchangeAmount);
            this.panelMain.Controls.Add(this.cbExchangeAddr);
            this.panelMain.Controls.Add(this.lblBillID);
            this.panelMain.Controls.Add(this.lblCommodityID);
            this.panelMain.Controls.Add(this.lblMinLastAmountTitle);
            this.panelMain.Controls.Add(this.lblExchangeAmountTitle);
            this.panelMain.Controls.Add(this.lblExchangeAddr);
            this.panelMain.Controls.Add(this.lblCommodityNameTitle);
            this.panelMain.Controls.Add(this.lblCommodityIDTitle);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMain.Location = new System.Drawing.Point(1, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(598, 387);
            this.panelMain.TabIndex = 9;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(162, 144);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(101, 12);
            this.lblLocation.TabIndex = 12;
            this.lblLocation.Text = "此处显示商品名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "所属地";
            // 
            // btnApply
            // 
            this.btnApply.Angle = 0;
            this.btnApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnApply.BrushColorTop = System.Drawing.Color.Blue;
            this.btnApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnApply.IsSpecialBackColor = false;
            this.btnApply.Location = new System.Drawing.Point(243, 345);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "申请换货";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtMinLastAmount
            // 
            this.txtMinLastAmount.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtMinLastAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinLastAmount.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtMinLastAmount.Location = new System.Drawing.Point(162, 289);
            this.txtMinLastAmount.Name = "txtMinLastAmount";
            this.txtMinLastAmount.Size = new System.Drawing.Size(344, 21);
            this.txtMinLastAmount.TabIndex = 9;
            this.txtMinLastAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExchangeAmount_KeyPress);
            // 
            // txtExchangeAmount
            // 
            this.txtExchangeAmount.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtExchangeAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExchangeAmount.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtExchangeAmount.Location = new System.Drawing.Point(162, 240);
            this.txtExchangeAmount.Name = "txtExchangeAmount";
            this.txtExchangeAmount.Size = new System.Drawing.Size(344, 21);
            this.txtExchangeAmount.TabIndex = 8;
            this.txtExchangeAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExchangeAmount_KeyPress);
            // 
            // cbExchangeAddr
            // 
            this.cbExchangeAddr.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbExchangeAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExchangeAddr.FormattingEnabled = true;
            this.cbExchangeAddr.IntegralHeight = false;
            this.cbExchangeAddr.IsDefineItemForeColor = false;
            this.cbExchangeAddr.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cbExchangeAddr.ItemForeColor = System.Drawing.Color.White;
            this.cbExchangeAddr.Location = new System.Drawing.Point(162, 191);
            this.cbExchangeAddr.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cbExchangeAddr.Name = "cbExchangeAddr";
            this.cbExchangeAddr.PaddingLeft = 3;
            this.cbExchangeAddr.PadValue = 0;
            this.cbExchangeAddr.Size = new System.Drawing.Size(344, 20);
            this.cbExchangeAddr.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.cbExchangeAddr.TabIndex = 7;
            this.cbExchangeAddr.TextPadValue = 2;
            // 
            // lblBillID
            // 
            this.lblBillID.AutoSize = true;
            this.lblBillID.Location = new System.Drawing.Point(162, 103);
            this.lblBillID.Name = "lblBillID";
            this.lblBillID.Size = new System.Drawing.Size(101, 12);
            this.lblBillID.TabIndex = 6;
            this.lblBillID.Text = "此处显示商品名称";
            // 
            // lblCommodityID
            // 
            this.lblCommodityID.AutoSize = true;
            this.lblCommodityID.Location = new System.Drawing.Point(162, 32);
            this.lblCommodityID.Name = "lblCommodityID";
            this.lblCommodityID.Size = new System.Drawing.Size(101, 12);
            this.lblCommodityID.TabIndex = 5;
            this.lblCommodityID.Text = "此处显示商品代码";
            // 
            // lblMinLastAmountTitle
            // 
            this.lblMinLastAmountTitle.AutoSize = true;
            this.lblMinLastAmountTitle.Location = new System.Drawing.Point(46, 291);
            this.lblMinLastAmountTitle.Name = "lblMinLastAmountTitle";
            this.lblMinLastAmountTitle.Size = new System.Drawing.Size(89, 12);
            this.lblMinLastAmountTitle.TabIndex = 4;
            this.lblMinLastAmountTitle.Text = "最小剩余数量：";
            // 
            // lblExchangeAmountTitle
            // 
            this.lblExchangeAmountTitle.AutoSize = true;
            this.lblExchangeAmountTitle.Location = new System.Drawing.Point(46, 242);
            this.lblExchangeAmountTitle.Name = "lblExchangeAmountTitle";
            this.lblExchangeAmountTitle.Size = new System.Drawing.Size(65, 12);
            this.lblExchangeAmountTitle.TabIndex = 3;
            this.lblExchangeAmountTitle.Text = "换货数量：";
            // 
            // lblExchangeAddr
            // 
            this.lblExchangeAddr.AutoSize = true;
            this.lblExchangeAddr.Location = new System.Drawing.Point(46, 194);
            this.lblExchangeAddr.Name = "lblExchangeAddr";
            this.lblExchangeAddr.Size = new System.Drawing.Size(65, 12);
            this.lblExchangeAddr.TabIndex = 2;
            this.lblExchangeAddr.Text = "换货地址：";
            // 
            // lblCommodityNameTitle
            // 
            this.lblCommodityNameTitle.AutoSize = true;
            this.lblCommodityNameTitle.Location = new System.Drawing.Point(46, 103);
            this.lblCommodityNameTitle.Name = "lblCommodityNameTitle";
            this.lblCommodityNameTitle.Size = new System.Drawing.Size(53, 12);
            this.lblCommodityNameTitle.TabIndex = 1;
            this.lblCommodityNameTitle.Text = "仓单编号";
            // 
            // lblCommodityIDTitle
            // 
            this.lblCommodityIDTitle.AutoSize = true;
            this.lblCommodityIDTitle.Location = new System.Drawing.Point(46, 32);
            this.lblCommodityIDTitle.Name = "lblCommodityIDTitle";
            this.lblCommodityIDTitle.Size = new System.Drawing.Size(53, 12);
            this.lblCommodityIDTitle.TabIndex = 0;
            this.lblCommodityIDTitle.Text = "换货商品";
            // 
            // lbBillQty
            // 
            this.lbBillQty.AutoSize = true;
            this.lbBillQty.Location = new System.Drawing.Point(162, 66);
            this.lbBillQty.Name = "lbBillQty";
            this.lbBillQty.Size = new System.Drawing.Size(101, 12);
            this.lbBillQty.TabIndex = 14;
            this.lbBillQty.Text = "此处显示仓单数量";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "仓单数量";
            // 
            // ExchangeApplyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 418);
            this.Controls.Add(this.panelMain);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "ExchangeApplyForm";
            this.Text = "换货申请";
            this.Load += new System.EventHandler(this.ExchangeApplyForm_Load);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblMinLastAmountTitle;
        private System.Windows.Forms.Label lblExchangeAmountTitle;
        private System.Windows.Forms.Label lblExchangeAddr;
        private System.Windows.Forms.Label lblCommodityNameTitle;
        private System.Windows.Forms.Label lblCommodityIDTitle;
        private System.Windows.Forms.Label lblCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cbExchangeAddr;
        private System.Windows.Forms.Label lblBillID;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtExchangeAmount;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtMinLastAmount;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnApply;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbBillQty;
        private System.Windows.Forms.Label label3;
    }
}

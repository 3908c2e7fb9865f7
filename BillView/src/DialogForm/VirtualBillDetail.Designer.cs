namespace BillView.DialogForm
{
    partial class VirtualBillDetail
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
            this.pnlBillDetailInfo = new System.Windows.Forms.Panel();
            this.labQtyValue = new System.Windows.Forms.Label();
            this.labQty = new System.Windows.Forms.Label();
            this.labLastAlertTimeValue = new System.Windows.Forms.Label();
            this.labLastAlertTime = new System.Windows.Forms.Label();
            this.labRiginalBillValue = new System.Windows.Forms.Label();
            this.labRiginalBill = new System.Windows.Forms.Label();
            this.btnReturn = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.labSupplyIDValue = new System.Windows.Forms.Label();
            this.labSupplyID = new System.Windows.Forms.Label();
            this.labCommodityNameValue = new System.Windows.Forms.Label();
            this.labCommodityName = new System.Windows.Forms.Label();
            this.labCreateTimeValue = new System.Windows.Forms.Label();
            this.labCreateTime = new System.Windows.Forms.Label();
            this.labWarehouseIDValue = new System.Windows.Forms.Label();
            this.labWarehouseID = new System.Windows.Forms.Label();
            this.labBillIDValue = new System.Windows.Forms.Label();
            this.labBillID = new System.Windows.Forms.Label();
            this.labBillDetailInfo = new System.Windows.Forms.Label();
            this.pnlBillDetailInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBillDetailInfo
            // 
            this.pnlBillDetailInfo.Controls.Add(this.labQtyValue);
            this.pnlBillDetailInfo.Controls.Add(this.labQty);
            this.pnlBillDetailInfo.Controls.Add(this.labLastAlertTimeValue);
            this.pnlBillDetailInfo.Controls.Add(this.labLastAlertTime);
            this.pnlBillDetailInfo.Controls.Add(this.labRiginalBillValue);
            this.pnlBillDetailInfo.Controls.Add(this.labRiginalBill);
            this.pnlBillDetailInfo.Controls.Add(this.btnReturn);
            this.pnlBillDetailInfo.Controls.Add(this.labSupplyIDValue);
            this.pnlBillDetailInfo.Controls.Add(this.labSupplyID);
            this.pnlBillDetailInfo.Controls.Add(this.labCommodityNameValue);
            this.pnlBillDetailInfo.Controls.Add(this.labCommodityName);
            this.pnlBillDetailInfo.Controls.Add(this.labCreateTimeValue);
            this.pnlBillDetailInfo.Controls.Add(this.labCreateTime);
            this.pnlBillDetailInfo.Controls.Add(this.labWarehouseIDValue);
            this.pnlBillDetailInfo.Controls.Add(this.labWarehouseID);
            this.pnlBillDetailInfo.Controls.Add(this.labBillIDValue);
            this.pnlBillDetailInfo.Controls.Add(this.labBillID);
            this.pnlBillDetailInfo.Controls.Add(this.labBillDetailInfo);
            this.pnlBillDetailInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBillDetailInfo.Location = new System.Drawing.Point(1, 31);
            this.pnlBillDetailInfo.Name = "pnlBillDetailInfo";
            this.pnlBillDetailInfo.Size = new System.Drawing.Size(776, 274);
            this.pnlBillDetailInfo.TabIndex = 9;
            // 
            // labQtyValue
            // 
            this.labQtyValue.AutoSize = true;
            this.labQtyValue.Location = new System.Drawing.Point(517, 128);
            this.labQtyValue.Name = "labQtyValue";
            this.labQtyValue.Size = new System.Drawing.Size(29, 12);
            this.labQtyValue.TabIndex = 25;
            this.labQtyValue.Text = "8.00";
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Location = new System.Drawing.Point(435, 128);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(65, 12);
            this.labQty.TabIndex = 24;
            this.labQty.Text = "商品数量：";
            // 
            // labLastAlertTimeValue
            // 
            this.labLastAlertTimeValue.AutoSize = true;
            this.labLastAlertTimeValue.Location = new System.Drawing.Point(517, 161);
            this.labLastAlertTimeValue.Name = "labLastAlertTimeValue";
            this.labLastAlertTimeValue.Size = new System.Drawing.Size(65, 12);
            this.labLastAlertTimeValue.TabIndex = 23;
            this.labLastAlertTimeValue.Text = "2016-03-18";
            // 
            // labLastAlertTime
            // 
            this.labLastAlertTime.AutoSize = true;
            this.labLastAlertTime.Location = new System.Drawing.Point(411, 161);
            this.labLastAlertTime.Name = "labLastAlertTime";
            this.labLastAlertTime.Size = new System.Drawing.Size(89, 12);
            this.labLastAlertTime.TabIndex = 22;
            this.labLastAlertTime.Text = "最后变更时间：";
            // 
            // labRiginalBillValue
            // 
            this.labRiginalBillValue.AutoSize = true;
            this.labRiginalBillValue.Location = new System.Drawing.Point(213, 98);
            this.labRiginalBillValue.Name = "labRiginalBillValue";
            this.labRiginalBillValue.Size = new System.Drawing.Size(23, 12);
            this.labRiginalBillValue.TabIndex = 21;
            this.labRiginalBillValue.Text = "003";
            // 
            // labRiginalBill
            // 
            this.labRiginalBill.AutoSize = true;
            this.labRiginalBill.Location = new System.Drawing.Point(121, 98);
            this.labRiginalBill.Name = "labRiginalBill";
            this.labRiginalBill.Size = new System.Drawing.Size(65, 12);
            this.labRiginalBill.TabIndex = 20;
            this.labRiginalBill.Text = "原始仓单：";
            // 
            // btnReturn
            // 
            this.btnReturn.Angle = 0;
            this.btnReturn.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnReturn.BrushColorTop = System.Drawing.Color.Blue;
            this.btnReturn.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnReturn.FilletRadius = 2;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.IsSpecialBackColor = false;
            this.btnReturn.Location = new System.Drawing.Point(346, 223);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(75, 23);
            this.btnReturn.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnReturn.TabIndex = 19;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // labSupplyIDValue
            // 
            this.labSupplyIDValue.AutoSize = true;
            this.labSupplyIDValue.Location = new System.Drawing.Point(517, 98);
            this.labSupplyIDValue.Name = "labSupplyIDValue";
            this.labSupplyIDValue.Size = new System.Drawing.Size(29, 12);
            this.labSupplyIDValue.TabIndex = 10;
            this.labSupplyIDValue.Text = "8.00";
            // 
            // labSupplyID
            // 
            this.labSupplyID.AutoSize = true;
            this.labSupplyID.Location = new System.Drawing.Point(447, 98);
            this.labSupplyID.Name = "labSupplyID";
            this.labSupplyID.Size = new System.Drawing.Size(53, 12);
            this.labSupplyID.TabIndex = 9;
            this.labSupplyID.Text = "供货商：";
            // 
            // labCommodityNameValue
            // 
            this.labCommodityNameValue.AutoSize = true;
            this.labCommodityNameValue.Location = new System.Drawing.Point(213, 128);
            this.labCommodityNameValue.Name = "labCommodityNameValue";
            this.labCommodityNameValue.Size = new System.Drawing.Size(41, 12);
            this.labCommodityNameValue.TabIndex = 8;
            this.labCommodityNameValue.Text = "诺基亚";
            // 
            // labCommodityName
            // 
            this.labCommodityName.AutoSize = true;
            this.labCommodityName.Location = new System.Drawing.Point(143, 128);
            this.labCommodityName.Name = "labCommodityName";
            this.labCommodityName.Size = new System.Drawing.Size(41, 12);
            this.labCommodityName.TabIndex = 7;
            this.labCommodityName.Text = "品名：";
            // 
            // labCreateTimeValue
            // 
            this.labCreateTimeValue.AutoSize = true;
            this.labCreateTimeValue.Location = new System.Drawing.Point(213, 161);
            this.labCreateTimeValue.Name = "labCreateTimeValue";
            this.labCreateTimeValue.Size = new System.Drawing.Size(65, 12);
            this.labCreateTimeValue.TabIndex = 6;
            this.labCreateTimeValue.Text = "2016-03-17";
            // 
            // labCreateTime
            // 
            this.labCreateTime.AutoSize = true;
            this.labCreateTime.Location = new System.Drawing.Point(119, 161);
            this.labCreateTime.Name = "labCreateTime";
            this.labCreateTime.Size = new System.Drawing.Size(65, 12);
            this.labCreateTime.TabIndex = 5;
            this.labCreateTime.Text = "创建时间：";
            // 
            // labWarehouseIDValue
            // 
            this.labWarehouseIDValue.AutoSize = true;
            this.labWarehouseIDValue.Location = new System.Drawing.Point(517, 70);
            this.labWarehouseIDValue.Name = "labWarehouseIDValue";
            this.labWarehouseIDValue.Size = new System.Drawing.Size(35, 12);
            this.labWarehouseIDValue.TabIndex = 4;
            this.labWarehouseIDValue.Text = "wh01";
            // 
            // labWarehouseID
            // 
            this.labWarehouseID.AutoSize = true;
            this.labWarehouseID.Location = new System.Drawing.Point(435, 70);
            this.labWarehouseID.Name = "labWarehouseID";
            this.labWarehouseID.Size = new System.Drawing.Size(65, 12);
            this.labWarehouseID.TabIndex = 3;
            this.labWarehouseID.Text = "仓库编号：";
            // 
            // labBillIDValue
            // 
            this.labBillIDValue.AutoSize = true;
            this.labBillIDValue.Location = new System.Drawing.Point(213, 70);
            this.labBillIDValue.Name = "labBillIDValue";
            this.labBillIDValue.Size = new System.Drawing.Size(23, 12);
            this.labBillIDValue.TabIndex = 2;
            this.labBillIDValue.Text = "003";
            // 
            // labBillID
            // 
            this.labBillID.AutoSize = true;
            this.labBillID.Location = new System.Drawing.Point(131, 70);
            this.labBillID.Name = "labBillID";
            this.labBillID.Size = new System.Drawing.Size(53, 12);
            this.labBillID.TabIndex = 1;
            this.labBillID.Text = "仓单号：";
            // 
            // labBillDetailInfo
            // 
            this.labBillDetailInfo.AutoSize = true;
            this.labBillDetailInfo.Location = new System.Drawing.Point(52, 36);
            this.labBillDetailInfo.Name = "labBillDetailInfo";
            this.labBillDetailInfo.Size = new System.Drawing.Size(65, 12);
            this.labBillDetailInfo.TabIndex = 0;
            this.labBillDetailInfo.Text = "基本信息：";
            // 
            // VirtualBillDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(778, 306);
            this.Controls.Add(this.pnlBillDetailInfo);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "VirtualBillDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仓单详细信息";
            this.Load += new System.EventHandler(this.BillDetailInfoForm_Load);
            this.Controls.SetChildIndex(this.pnlBillDetailInfo, 0);
            this.pnlBillDetailInfo.ResumeLayout(false);
            this.pnlBillDetailInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBillDetailInfo;
        private System.Windows.Forms.Label labSupplyIDValue;
        private System.Windows.Forms.Label labSupplyID;
        private System.Windows.Forms.Label labCommodityNameValue;
        private System.Windows.Forms.Label labCommodityName;
        private System.Windows.Forms.Label labCreateTimeValue;
        private System.Windows.Forms.Label labCreateTime;
        private System.Windows.Forms.Label labWarehouseIDValue;
        private System.Windows.Forms.Label labWarehouseID;
        private System.Windows.Forms.Label labBillIDValue;
        private System.Windows.Forms.Label labBillID;
        private System.Windows.Forms.Label labBillDetailInfo;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReturn;
        private System.Windows.Forms.Label labRiginalBillValue;
        private System.Windows.Forms.Label labRiginalBill;
        private System.Windows.Forms.Label labQtyValue;
        private System.Windows.Forms.Label labQty;
        private System.Windows.Forms.Label labLastAlertTimeValue;
        private System.Windows.Forms.Label labLastAlertTime;
    }
}

namespace BillView
{
    partial class BillForm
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
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.WarehouseInfo = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.TicketInfo = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.PickupApply = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.AlreadOutBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.AlreadOutDBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.OutBillApply = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.SplitBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.RegisterBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.UnRegisterBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlBill = new System.Windows.Forms.Panel();
            this.SysTimeQuery = new System.Windows.Forms.Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.WarehouseInfo);
            this.pnlTop.Controls.Add(this.TicketInfo);
            this.pnlTop.Controls.Add(this.PickupApply);
            this.pnlTop.Controls.Add(this.AlreadOutBill);
            this.pnlTop.Controls.Add(this.AlreadOutDBill);
            this.pnlTop.Controls.Add(this.OutBillApply);
            this.pnlTop.Controls.Add(this.OutBillApply);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(768, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // WarehouseInfo
            // 
            this.WarehouseInfo.Angle = 0;
            this.WarehouseInfo.BrushColorBottom = System.Drawing.Color.Empty;
            this.WarehouseInfo.BrushColorTop = System.Drawing.Color.Blue;
            this.WarehouseInfo.FilletBackColor = System.Drawing.SystemColors.Control;
            this.WarehouseInfo.FilletRadius = 0;
            this.WarehouseInfo.FlatAppearance.BorderSize = 0;
            this.WarehouseInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WarehouseInfo.IsSpecialBackColor = false;
            this.WarehouseInfo.Location = new System.Drawing.Point(559, 5);
            this.WarehouseInfo.Name = "WarehouseInfo";
            this.WarehouseInfo.Size = new System.Drawing.Size(66, 51);
            this.WarehouseInfo.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.WarehouseInfo.TabIndex = 13;
            this.WarehouseInfo.Text = "仓单明细";
            this.WarehouseInfo.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // TicketInfo
            // 
            this.TicketInfo.Angle = 0;
            this.TicketInfo.BrushColorBottom = System.Drawing.Color.Empty;
            this.TicketInfo.BrushColorTop = System.Drawing.Color.Blue;
            this.TicketInfo.FilletBackColor = System.Drawing.SystemColors.Control;
            this.TicketInfo.FilletRadius = 0;
            this.TicketInfo.FlatAppearance.BorderSize = 0;
            this.TicketInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TicketInfo.IsSpecialBackColor = false;
            this.TicketInfo.Location = new System.Drawing.Point(465, -1);
            this.TicketInfo.Name = "TicketInfo";
            this.TicketInfo.Size = new System.Drawing.Size(88, 61);
            this.TicketInfo.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.TicketInfo.TabIndex = 12;
            this.TicketInfo.Text = "开票信息";
            this.TicketInfo.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // PickupApply
            // 
            this.PickupApply.Angle = 0;
            this.PickupApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.PickupApply.BrushColorTop = System.Drawing.Color.Blue;
            this.PickupApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.PickupApply.FilletRadius = 0;
            this.PickupApply.FlatAppearance.BorderSize = 0;
            this.PickupApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PickupApply.IsSpecialBackColor = false;
            this.PickupApply.Location = new System.Drawing.Point(202, 3);
            this.PickupApply.Name = "PickupApply";
            this.PickupApply.Size = new System.Drawing.Size(103, 51);
            this.PickupApply.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.PickupApply.TabIndex = 11;
            this.PickupApply.Text = "提货申请";
            this.PickupApply.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // AlreadOutBill
            // 
            this.AlreadOutBill.Angle = 0;
            this.AlreadOutBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.AlreadOutBill.BrushColorTop = System.Drawing.Color.Blue;
            this.AlreadOutBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.AlreadOutBill.FilletRadius = 0;
            this.AlreadOutBill.FlatAppearance.BorderSize = 0;
            this.AlreadOutBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlreadOutBill.IsSpecialBackColor = false;
            this.AlreadOutBill.Location = new System.Drawing.Point(384, 0);
            this.AlreadOutBill.Name = "AlreadOutBill";
            this.AlreadOutBill.Size = new System.Drawing.Size(84, 61);
            this.AlreadOutBill.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.AlreadOutBill.TabIndex = 10;
            this.AlreadOutBill.Text = "自提已提货";
            this.AlreadOutBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // AlreadOutDBill
            // 
            this.AlreadOutDBill.Angle = 0;
            this.AlreadOutDBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.AlreadOutDBill.BrushColorTop = System.Drawing.Color.Blue;
            this.AlreadOutDBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.AlreadOutDBill.FilletRadius = 0;
            this.AlreadOutDBill.FlatAppearance.BorderSize = 0;
            this.AlreadOutDBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlreadOutDBill.IsSpecialBackColor = false;
            this.AlreadOutDBill.Location = new System.Drawing.Point(384, 0);
            this.AlreadOutDBill.Name = "AlreadOutDBill";
            this.AlreadOutDBill.Size = new System.Drawing.Size(84, 61);
            this.AlreadOutDBill.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.AlreadOutDBill.TabIndex = 10;
            this.AlreadOutDBill.Text = "配送已出库";
            this.AlreadOutDBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // OutBillApply
            // 
            this.OutBillApply.Angle = 0;
            this.OutBillApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.OutBillApply.BrushColorTop = System.Drawing.Color.Blue;
            this.OutBillApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.OutBillApply.FilletRadius = 0;
            this.OutBillApply.FlatAppearance.BorderSize = 0;
            this.OutBillApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OutBillApply.IsSpecialBackColor = false;
            this.OutBillApply.Location = new System.Drawing.Point(307, -1);
            this.OutBillApply.Name = "OutBillApply";
            this.OutBillApply.Size = new System.Drawing.Size(71, 61);
            this.OutBillApply.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.OutBillApply.TabIndex = 9;
            this.OutBillApply.Text = "提货中";
            this.OutBillApply.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // SplitBill
            // 
            this.SplitBill.Angle = 0;
            this.SplitBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.SplitBill.BrushColorTop = System.Drawing.Color.Blue;
            this.SplitBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.SplitBill.FilletRadius = 0;
            this.SplitBill.FlatAppearance.BorderSize = 0;
            this.SplitBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SplitBill.IsSpecialBackColor = false;
            this.SplitBill.Location = new System.Drawing.Point(138, -1);
            this.SplitBill.Name = "SplitBill";
            this.SplitBill.Size = new System.Drawing.Size(58, 61);
            this.SplitBill.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.SplitBill.TabIndex = 8;
            this.SplitBill.Text = "拆单管理";
            this.SplitBill.Visible = false;
            this.SplitBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // RegisterBill
            // 
            this.RegisterBill.Angle = 0;
            this.RegisterBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.RegisterBill.BrushColorTop = System.Drawing.Color.Blue;
            this.RegisterBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.RegisterBill.FilletRadius = 0;
            this.RegisterBill.FlatAppearance.BorderSize = 0;
            this.RegisterBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RegisterBill.IsSpecialBackColor = false;
            this.RegisterBill.Location = new System.Drawing.Point(82, 0);
            this.RegisterBill.Name = "RegisterBill";
            this.RegisterBill.Size = new System.Drawing.Size(50, 61);
            this.RegisterBill.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.RegisterBill.TabIndex = 7;
            this.RegisterBill.Text = "注册仓单";
            this.RegisterBill.Visible = false;
            this.RegisterBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // UnRegisterBill
            // 
            this.UnRegisterBill.Angle = 0;
            this.UnRegisterBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.UnRegisterBill.BrushColorTop = System.Drawing.Color.Blue;
            this.UnRegisterBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.UnRegisterBill.FilletRadius = 0;
            this.UnRegisterBill.FlatAppearance.BorderSize = 0;
            this.UnRegisterBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UnRegisterBill.IsSpecialBackColor = false;
            this.UnRegisterBill.Location = new System.Drawing.Point(0, 0);
            this.UnRegisterBill.Name = "UnRegisterBill";
            this.UnRegisterBill.Size = new System.Drawing.Size(66, 61);
            this.UnRegisterBill.Style = OwnDrawControl.ControlStyleEnum.Custom;
            this.UnRegisterBill.TabIndex = 6;
            this.UnRegisterBill.Text = "未注册仓单";
            this.UnRegisterBill.Visible = false;
            this.UnRegisterBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // pnlBill
            // 
            this.pnlBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBill.Location = new System.Drawing.Point(0, 60);
            this.pnlBill.Name = "pnlBill";
            this.pnlBill.Size = new System.Drawing.Size(768, 463);
            this.pnlBill.TabIndex = 1;
            // 
            // SysTimeQuery
            // 
            this.SysTimeQuery.Interval = 5000;
            this.SysTimeQuery.Tick += new System.EventHandler(this.SysTimeQuery_Tick);
            // 
            // BillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 523);
            this.Controls.Add(this.pnlBill);
            this.Controls.Add(this.pnlTop);
            this.Name = "BillForm";
            this.Text = "仓单";
            this.Shown += new System.EventHandler(this.BillForm_Shown);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton AlreadOutBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton AlreadOutDBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton OutBillApply;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton SplitBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton RegisterBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton UnRegisterBill;
        private System.Windows.Forms.Panel pnlBill;
        private System.Windows.Forms.Timer SysTimeQuery;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton PickupApply;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton TicketInfo;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton WarehouseInfo;
    }
}

namespace UserInfoView
{
    partial class PickupEditAddress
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
            this.pnlMain = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.lblDeliveryPerson = new System.Windows.Forms.Label();
            this.txtDeliveryPerson = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblCityName = new System.Windows.Forms.Label();
            this.txtCityName = new System.Windows.Forms.TextBox();
            this.lblDetailAddress = new System.Windows.Forms.Label();
            this.txtDetailAddress = new System.Windows.Forms.TextBox();
            this.chkDefault = new System.Windows.Forms.CheckBox();
            this.btnSave = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblDeliveryPerson);
            this.pnlMain.Controls.Add(this.txtDeliveryPerson);
            this.pnlMain.Controls.Add(this.lblTelephone);
            this.pnlMain.Controls.Add(this.txtTelephone);
            this.pnlMain.Controls.Add(this.lblCityName);
            this.pnlMain.Controls.Add(this.txtCityName);
            this.pnlMain.Controls.Add(this.lblDetailAddress);
            this.pnlMain.Controls.Add(this.txtDetailAddress);
            this.pnlMain.Controls.Add(this.chkDefault);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMain.Location = new System.Drawing.Point(1, 37);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(418, 222);
            this.pnlMain.TabIndex = 0;
            // 
            // lblDeliveryPerson
            // 
            this.lblDeliveryPerson.Location = new System.Drawing.Point(30, 20);
            this.lblDeliveryPerson.Name = "lblDeliveryPerson";
            this.lblDeliveryPerson.Size = new System.Drawing.Size(85, 21);
            this.lblDeliveryPerson.TabIndex = 0;
            this.lblDeliveryPerson.Text = "收货人：";
            this.lblDeliveryPerson.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeliveryPerson
            // 
            this.txtDeliveryPerson.Location = new System.Drawing.Point(120, 20);
            this.txtDeliveryPerson.Name = "txtDeliveryPerson";
            this.txtDeliveryPerson.Size = new System.Drawing.Size(250, 21);
            this.txtDeliveryPerson.TabIndex = 1;
            // 
            // lblTelephone
            // 
            this.lblTelephone.Location = new System.Drawing.Point(30, 55);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(85, 21);
            this.lblTelephone.TabIndex = 2;
            this.lblTelephone.Text = "联系电话：";
            this.lblTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(120, 55);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(250, 21);
            this.txtTelephone.TabIndex = 3;
            // 
            // lblCityName
            // 
            this.lblCityName.Location = new System.Drawing.Point(30, 90);
            this.lblCityName.Name = "lblCityName";
            this.lblCityName.Size = new System.Drawing.Size(85, 21);
            this.lblCityName.TabIndex = 4;
            this.lblCityName.Text = "所在城市：";
            this.lblCityName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCityName
            // 
            this.txtCityName.Location = new System.Drawing.Point(120, 90);
            this.txtCityName.Name = "txtCityName";
            this.txtCityName.Size = new System.Drawing.Size(250, 21);
            this.txtCityName.TabIndex = 5;
            // 
            // lblDetailAddress
            // 
            this.lblDetailAddress.Location = new System.Drawing.Point(30, 125);
            this.lblDetailAddress.Name = "lblDetailAddress";
            this.lblDetailAddress.Size = new System.Drawing.Size(85, 21);
            this.lblDetailAddress.TabIndex = 6;
            this.lblDetailAddress.Text = "详细地址：";
            this.lblDetailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDetailAddress
            // 
            this.txtDetailAddress.Location = new System.Drawing.Point(120, 125);
            this.txtDetailAddress.Name = "txtDetailAddress";
            this.txtDetailAddress.Size = new System.Drawing.Size(250, 21);
            this.txtDetailAddress.TabIndex = 7;
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.Location = new System.Drawing.Point(120, 158);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.TabIndex = 8;
            this.chkDefault.Text = "设为默认地址";
            // 
            // btnSave
            // 
            this.btnSave.Angle = 0;
            this.btnSave.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSave.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSave.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSave.FilletRadius = 2;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.IsSpecialBackColor = false;
            this.btnSave.Location = new System.Drawing.Point(130, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 21);
            this.btnSave.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Angle = 0;
            this.btnCancel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnCancel.BrushColorTop = System.Drawing.Color.Blue;
            this.btnCancel.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FilletRadius = 2;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(240, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 21);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PickupEditAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.pnlMain);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "PickupEditAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PickupEditAddress";
            this.Load += new System.EventHandler(this.PickupEditAddress_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlMain;
        private System.Windows.Forms.Label lblDeliveryPerson;
        private System.Windows.Forms.TextBox txtDeliveryPerson;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label lblCityName;
        private System.Windows.Forms.TextBox txtCityName;
        private System.Windows.Forms.Label lblDetailAddress;
        private System.Windows.Forms.TextBox txtDetailAddress;
        private System.Windows.Forms.CheckBox chkDefault;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnSave;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnCancel;
    }
}

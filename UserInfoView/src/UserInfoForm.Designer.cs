namespace UserInfoView
{
    partial class UserInfoForm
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfoForm));
            this.pnlUserInfo = new System.Windows.Forms.Panel();
            this.btnAddrManage = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbAddress = new System.Windows.Forms.Label();
            this.labBottom = new System.Windows.Forms.Label();
            this.labBelongInfo = new System.Windows.Forms.Label();
            this.labUserEmailValue = new System.Windows.Forms.Label();
            this.labUserEmail = new System.Windows.Forms.Label();
            this.labUserMobileValue = new System.Windows.Forms.Label();
            this.labUserMobile = new System.Windows.Forms.Label();
            this.labUserUseNameValue = new System.Windows.Forms.Label();
            this.labUserUseName = new System.Windows.Forms.Label();
            this.labUserInfo = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.labFaxValue = new System.Windows.Forms.Label();
            this.labBelongTypeValue = new System.Windows.Forms.Label();
            this.labMobileValue = new System.Windows.Forms.Label();
            this.labPhoneValue = new System.Windows.Forms.Label();
            this.labEmailValue = new System.Windows.Forms.Label();
            this.labBelongNameValue = new System.Windows.Forms.Label();
            this.labLinkManValue = new System.Windows.Forms.Label();
            this.labBelongAddressValue = new System.Windows.Forms.Label();
            this.labPostCodeValue = new System.Windows.Forms.Label();
            this.labUserNameValue = new System.Windows.Forms.Label();
            this.labCurStateValue = new System.Windows.Forms.Label();
            this.labBelongIDValue = new System.Windows.Forms.Label();
            this.labUserIDValue = new System.Windows.Forms.Label();
            this.labEmail = new System.Windows.Forms.Label();
            this.labPostCode = new System.Windows.Forms.Label();
            this.labFax = new System.Windows.Forms.Label();
            this.labMobile = new System.Windows.Forms.Label();
            this.labPhone = new System.Windows.Forms.Label();
            this.labLinkMan = new System.Windows.Forms.Label();
            this.labBelongAddress = new System.Windows.Forms.Label();
            this.labCurState = new System.Windows.Forms.Label();
            this.labBelongType = new System.Windows.Forms.Label();
            this.labBelongName = new System.Windows.Forms.Label();
            this.labUserName = new System.Windows.Forms.Label();
            this.labBelongID = new System.Windows.Forms.Label();
            this.labUserID = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tp = new System.Windows.Forms.ToolTip(this.components);
            this.tbAddressValue = new System.Windows.Forms.TextBox();
            this.pnlUserInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlUserInfo
            // 
            this.pnlUserInfo.Controls.Add(this.tbAddressValue);
            this.pnlUserInfo.Controls.Add(this.btnAddrManage);
            this.pnlUserInfo.Controls.Add(this.lbAddress);
            this.pnlUserInfo.Controls.Add(this.labBottom);
            this.pnlUserInfo.Controls.Add(this.labBelongInfo);
            this.pnlUserInfo.Controls.Add(this.labUserEmailValue);
            this.pnlUserInfo.Controls.Add(this.labUserEmail);
            this.pnlUserInfo.Controls.Add(this.labUserMobileValue);
            this.pnlUserInfo.Controls.Add(this.labUserMobile);
            this.pnlUserInfo.Controls.Add(this.labUserUseNameValue);
            this.pnlUserInfo.Controls.Add(this.labUserUseName);
            this.pnlUserInfo.Controls.Add(this.labUserInfo);
            this.pnlUserInfo.Controls.Add(this.button1);
            this.pnlUserInfo.Controls.Add(this.labFaxValue);
            this.pnlUserInfo.Controls.Add(this.labBelongTypeValue);
            this.pnlUserInfo.Controls.Add(this.labMobileValue);
            this.pnlUserInfo.Controls.Add(this.labPhoneValue);
            this.pnlUserInfo.Controls.Add(this.labEmailValue);
            this.pnlUserInfo.Controls.Add(this.labBelongNameValue);
            this.pnlUserInfo.Controls.Add(this.labLinkManValue);
            this.pnlUserInfo.Controls.Add(this.labBelongAddressValue);
            this.pnlUserInfo.Controls.Add(this.labPostCodeValue);
            this.pnlUserInfo.Controls.Add(this.labUserNameValue);
            this.pnlUserInfo.Controls.Add(this.labCurStateValue);
            this.pnlUserInfo.Controls.Add(this.labBelongIDValue);
            this.pnlUserInfo.Controls.Add(this.labUserIDValue);
            this.pnlUserInfo.Controls.Add(this.labEmail);
            this.pnlUserInfo.Controls.Add(this.labPostCode);
            this.pnlUserInfo.Controls.Add(this.labFax);
            this.pnlUserInfo.Controls.Add(this.labMobile);
            this.pnlUserInfo.Controls.Add(this.labPhone);
            this.pnlUserInfo.Controls.Add(this.labLinkMan);
            this.pnlUserInfo.Controls.Add(this.labBelongAddress);
            this.pnlUserInfo.Controls.Add(this.labCurState);
            this.pnlUserInfo.Controls.Add(this.labBelongType);
            this.pnlUserInfo.Controls.Add(this.labBelongName);
            this.pnlUserInfo.Controls.Add(this.labUserName);
            this.pnlUserInfo.Controls.Add(this.labBelongID);
            this.pnlUserInfo.Controls.Add(this.labUserID);
            this.pnlUserInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlUserInfo.Location = new System.Drawing.Point(1, 37);
            this.pnlUserInfo.Name = "pnlUserInfo";
            this.pnlUserInfo.Size = new System.Drawing.Size(554, 440);
            this.pnlUserInfo.TabIndex = 0;
            // 
            // btnAddrManage
            // 
            this.btnAddrManage.Angle = 0;
            this.btnAddrManage.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnAddrManage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddrManage.BackgroundImage")));
            this.btnAddrManage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddrManage.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnAddrManage.BrushColorTop = System.Drawing.Color.Blue;
            this.btnAddrManage.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnAddrManage.FilletRadius = 2;
            this.btnAddrManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.btnAddrManage.FlatAppearance.BorderSize = 0;
            this.btnAddrManage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.btnAddrManage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.btnAddrManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddrManage.ForeColor = System.Drawing.Color.White;
            this.btnAddrManage.IsSpecialBackColor = false;
            this.btnAddrManage.Location = new System.Drawing.Point(334, 397);
            this.btnAddrManage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddrManage.Name = "btnAddrManage";
            this.btnAddrManage.Size = new System.Drawing.Size(130, 25);
            this.btnAddrManage.Style = OwnDrawControl.ControlStyleEnum.Refresh;
            this.btnAddrManage.TabIndex = 54;
            this.btnAddrManage.Text = "配送地址管理";
            this.btnAddrManage.UseVisualStyleBackColor = false;
            this.btnAddrManage.Click += new System.EventHandler(this.btnAddrManage_Click);
            // 
            // lbAddress
            // 
            this.lbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAddress.AutoSize = true;
            this.lbAddress.BackColor = System.Drawing.SystemColors.Control;
            this.lbAddress.Location = new System.Drawing.Point(56, 358);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(89, 12);
            this.lbAddress.TabIndex = 52;
            this.lbAddress.Text = "默认配送地址：";
            // 
            // labBottom
            // 
            this.labBottom.Location = new System.Drawing.Point(300, 118);
            this.labBottom.Name = "labBottom";
            this.labBottom.Size = new System.Drawing.Size(100, 23);
            this.labBottom.TabIndex = 51;
            // 
            // labBelongInfo
            // 
            this.labBelongInfo.AutoSize = true;
            this.labBelongInfo.Location = new System.Drawing.Point(61, 139);
            this.labBelongInfo.Name = "labBelongInfo";
            this.labBelongInfo.Size = new System.Drawing.Size(65, 12);
            this.labBelongInfo.TabIndex = 50;
            this.labBelongInfo.Text = "所属人信息";
            // 
            // labUserEmailValue
            // 
            this.labUserEmailValue.AutoSize = true;
            this.labUserEmailValue.Location = new System.Drawing.Point(151, 102);
            this.labUserEmailValue.Name = "labUserEmailValue";
            this.labUserEmailValue.Size = new System.Drawing.Size(0, 12);
            this.labUserEmailValue.TabIndex = 49;
            // 
            // labUserEmail
            // 
            this.labUserEmail.AutoSize = true;
            this.labUserEmail.Location = new System.Drawing.Point(76, 102);
            this.labUserEmail.Name = "labUserEmail";
            this.labUserEmail.Size = new System.Drawing.Size(59, 12);
            this.labUserEmail.TabIndex = 48;
            this.labUserEmail.Text = "电子邮箱:";
            // 
            // labUserMobileValue
            // 
            this.labUserMobileValue.AutoSize = true;
            this.labUserMobileValue.Location = new System.Drawing.Point(283, 74);
            this.labUserMobileValue.Name = "labUserMobileValue";
            this.labUserMobileValue.Size = new System.Drawing.Size(0, 12);
            this.labUserMobileValue.TabIndex = 47;
            // 
            // labUserMobile
            // 
            this.labUserMobile.AutoSize = true;
            this.labUserMobile.Location = new System.Drawing.Point(205, 74);
            this.labUserMobile.Name = "labUserMobile";
            this.labUserMobile.Size = new System.Drawing.Size(53, 12);
            this.labUserMobile.TabIndex = 46;
            this.labUserMobile.Text = "手机号：";
            // 
            // labUserUseNameValue
            // 
            this.labUserUseNameValue.AutoSize = true;
            this.labUserUseNameValue.Location = new System.Drawing.Point(288, 49);
            this.labUserUseNameValue.Name = "labUserUseNameValue";
            this.labUserUseNameValue.Size = new System.Drawing.Size(0, 12);
            this.labUserUseNameValue.TabIndex = 45;
            this.labUserUseNameValue.TextChanged += new System.EventHandler(this.labUserUseNameValue_TextChanged);
            this.labUserUseNameValue.MouseEnter += new System.EventHandler(this.labUserUseNameValue_MouseEnter);
            this.labUserUseNameValue.MouseLeave += new System.EventHandler(this.labUserUseNameValue_MouseLeave);
            // 
            // labUserUseName
            // 
            this.labUserUseName.AutoSize = true;
            this.labUserUseName.Location = new System.Drawing.Point(199, 45);
            this.labUserUseName.Name = "labUserUseName";
            this.labUserUseName.Size = new System.Drawing.Size(83, 12);
            this.labUserUseName.TabIndex = 44;
            this.labUserUseName.Text = "交易员用户名:";
            // 
            // labUserInfo
            // 
            this.labUserInfo.AutoSize = true;
            this.labUserInfo.Location = new System.Drawing.Point(44, 22);
            this.labUserInfo.Name = "labUserInfo";
            this.labUserInfo.Size = new System.Drawing.Size(65, 12);
            this.labUserInfo.TabIndex = 43;
            this.labUserInfo.Text = "交易员信息";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(115, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 42;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labFaxValue
            // 
            this.labFaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labFaxValue.AutoSize = true;
            this.labFaxValue.Location = new System.Drawing.Point(127, 284);
            this.labFaxValue.Name = "labFaxValue";
            this.labFaxValue.Size = new System.Drawing.Size(0, 12);
            this.labFaxValue.TabIndex = 22;
            this.labFaxValue.Visible = false;
            // 
            // labBelongTypeValue
            // 
            this.labBelongTypeValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongTypeValue.AutoSize = true;
            this.labBelongTypeValue.Location = new System.Drawing.Point(156, 197);
            this.labBelongTypeValue.Name = "labBelongTypeValue";
            this.labBelongTypeValue.Size = new System.Drawing.Size(0, 12);
            this.labBelongTypeValue.TabIndex = 27;
            this.labBelongTypeValue.Visible = false;
            // 
            // labMobileValue
            // 
            this.labMobileValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labMobileValue.AutoSize = true;
            this.labMobileValue.Location = new System.Drawing.Point(145, 255);
            this.labMobileValue.Name = "labMobileValue";
            this.labMobileValue.Size = new System.Drawing.Size(0, 12);
            this.labMobileValue.TabIndex = 25;
            // 
            // labPhoneValue
            // 
            this.labPhoneValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labPhoneValue.AutoSize = true;
            this.labPhoneValue.Location = new System.Drawing.Point(272, 227);
            this.labPhoneValue.Name = "labPhoneValue";
            this.labPhoneValue.Size = new System.Drawing.Size(0, 12);
            this.labPhoneValue.TabIndex = 32;
            this.labPhoneValue.Visible = false;
            // 
            // labEmailValue
            // 
            this.labEmailValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labEmailValue.AutoSize = true;
            this.labEmailValue.Location = new System.Drawing.Point(273, 256);
            this.labEmailValue.Name = "labEmailValue";
            this.labEmailValue.Size = new System.Drawing.Size(0, 12);
            this.labEmailValue.TabIndex = 39;
            this.labEmailValue.TextChanged += new System.EventHandler(this.labEmailValue_TextChanged);
            this.labEmailValue.MouseEnter += new System.EventHandler(this.labEmailValue_MouseEnter);
            // 
            // labBelongNameValue
            // 
            this.labBelongNameValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongNameValue.AutoSize = true;
            this.labBelongNameValue.Location = new System.Drawing.Point(283, 165);
            this.labBelongNameValue.Name = "labBelongNameValue";
            this.labBelongNameValue.Size = new System.Drawing.Size(0, 12);
            this.labBelongNameValue.TabIndex = 38;
            this.labBelongNameValue.TextChanged += new System.EventHandler(this.labBelongNameValue_TextChanged);
            this.labBelongNameValue.MouseEnter += new System.EventHandler(this.labBelongNameValue_MouseEnter);
            this.labBelongNameValue.MouseLeave += new System.EventHandler(this.labBelongNameValue_MouseLeave);
            // 
            // labLinkManValue
            // 
            this.labLinkManValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labLinkManValue.AutoSize = true;
            this.labLinkManValue.Location = new System.Drawing.Point(140, 226);
            this.labLinkManValue.Name = "labLinkManValue";
            this.labLinkManValue.Size = new System.Drawing.Size(0, 12);
            this.labLinkManValue.TabIndex = 41;
            this.labLinkManValue.Visible = false;
            this.labLinkManValue.TextChanged += new System.EventHandler(this.labLinkManValue_TextChanged);
            this.labLinkManValue.MouseEnter += new System.EventHandler(this.labLinkManValue_MouseEnter);
            // 
            // labBelongAddressValue
            // 
            this.labBelongAddressValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongAddressValue.AutoSize = true;
            this.labBelongAddressValue.Location = new System.Drawing.Point(138, 323);
            this.labBelongAddressValue.Name = "labBelongAddressValue";
            this.labBelongAddressValue.Size = new System.Drawing.Size(0, 12);
            this.labBelongAddressValue.TabIndex = 40;
            this.labBelongAddressValue.Visible = false;
            this.labBelongAddressValue.TextChanged += new System.EventHandler(this.labBelongAddressValue_TextChanged);
            this.labBelongAddressValue.MouseEnter += new System.EventHandler(this.labBelongAddressValue_MouseEnter);
            this.labBelongAddressValue.MouseLeave += new System.EventHandler(this.labBelongAddressValue_MouseLeave);
            // 
            // labPostCodeValue
            // 
            this.labPostCodeValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labPostCodeValue.AutoSize = true;
            this.labPostCodeValue.Location = new System.Drawing.Point(260, 285);
            this.labPostCodeValue.Name = "labPostCodeValue";
            this.labPostCodeValue.Size = new System.Drawing.Size(0, 12);
            this.labPostCodeValue.TabIndex = 37;
            this.labPostCodeValue.Visible = false;
            // 
            // labUserNameValue
            // 
            this.labUserNameValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labUserNameValue.AutoSize = true;
            this.labUserNameValue.Location = new System.Drawing.Point(144, 74);
            this.labUserNameValue.Name = "labUserNameValue";
            this.labUserNameValue.Size = new System.Drawing.Size(0, 12);
            this.labUserNameValue.TabIndex = 34;
            this.labUserNameValue.TextChanged += new System.EventHandler(this.labUserNameValue_TextChanged);
            this.labUserNameValue.MouseEnter += new System.EventHandler(this.labUserNameValue_MouseEnter);
            this.labUserNameValue.MouseLeave += new System.EventHandler(this.labUserNameValue_MouseLeave);
            // 
            // labCurStateValue
            // 
            this.labCurStateValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labCurStateValue.AutoSize = true;
            this.labCurStateValue.Location = new System.Drawing.Point(283, 197);
            this.labCurStateValue.Name = "labCurStateValue";
            this.labCurStateValue.Size = new System.Drawing.Size(0, 12);
            this.labCurStateValue.TabIndex = 33;
            // 
            // labBelongIDValue
            // 
            this.labBelongIDValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongIDValue.AutoSize = true;
            this.labBelongIDValue.Location = new System.Drawing.Point(148, 165);
            this.labBelongIDValue.Name = "labBelongIDValue";
            this.labBelongIDValue.Size = new System.Drawing.Size(0, 12);
            this.labBelongIDValue.TabIndex = 36;
            this.labBelongIDValue.TextChanged += new System.EventHandler(this.labBelongIDValue_TextChanged);
            this.labBelongIDValue.MouseEnter += new System.EventHandler(this.labBelongIDValue_MouseEnter);
            // 
            // labUserIDValue
            // 
            this.labUserIDValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labUserIDValue.AutoSize = true;
            this.labUserIDValue.Location = new System.Drawing.Point(149, 45);
            this.labUserIDValue.Name = "labUserIDValue";
            this.labUserIDValue.Size = new System.Drawing.Size(0, 12);
            this.labUserIDValue.TabIndex = 35;
            this.labUserIDValue.TextChanged += new System.EventHandler(this.labUserIDValue_TextChanged);
            this.labUserIDValue.MouseEnter += new System.EventHandler(this.labUserIDValue_MouseEnter);
            // 
            // labEmail
            // 
            this.labEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labEmail.AutoSize = true;
            this.labEmail.BackColor = System.Drawing.SystemColors.Control;
            this.labEmail.Location = new System.Drawing.Point(205, 255);
            this.labEmail.Name = "labEmail";
            this.labEmail.Size = new System.Drawing.Size(65, 12);
            this.labEmail.TabIndex = 11;
            this.labEmail.Text = "电子邮箱：";
            // 
            // labPostCode
            // 
            this.labPostCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labPostCode.AutoSize = true;
            this.labPostCode.BackColor = System.Drawing.SystemColors.Control;
            this.labPostCode.Location = new System.Drawing.Point(217, 284);
            this.labPostCode.Name = "labPostCode";
            this.labPostCode.Size = new System.Drawing.Size(41, 12);
            this.labPostCode.TabIndex = 10;
            this.labPostCode.Text = "邮编：";
            this.labPostCode.Visible = false;
            // 
            // labFax
            // 
            this.labFax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labFax.AutoSize = true;
            this.labFax.BackColor = System.Drawing.SystemColors.Control;
            this.labFax.Location = new System.Drawing.Point(85, 283);
            this.labFax.Name = "labFax";
            this.labFax.Size = new System.Drawing.Size(41, 12);
            this.labFax.TabIndex = 3;
            this.labFax.Text = "传真：";
            this.labFax.Visible = false;
            // 
            // labMobile
            // 
            this.labMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labMobile.AutoSize = true;
            this.labMobile.BackColor = System.Drawing.SystemColors.Control;
            this.labMobile.Location = new System.Drawing.Point(78, 254);
            this.labMobile.Name = "labMobile";
            this.labMobile.Size = new System.Drawing.Size(53, 12);
            this.labMobile.TabIndex = 2;
            this.labMobile.Text = "手机号：";
            // 
            // labPhone
            // 
            this.labPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labPhone.AutoSize = true;
            this.labPhone.BackColor = System.Drawing.SystemColors.Control;
            this.labPhone.Location = new System.Drawing.Point(205, 226);
            this.labPhone.Name = "labPhone";
            this.labPhone.Size = new System.Drawing.Size(65, 12);
            this.labPhone.TabIndex = 4;
            this.labPhone.Text = "联系电话：";
            this.labPhone.Visible = false;
            // 
            // labLinkMan
            // 
            this.labLinkMan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labLinkMan.AutoSize = true;
            this.labLinkMan.BackColor = System.Drawing.SystemColors.Control;
            this.labLinkMan.Location = new System.Drawing.Point(82, 225);
            this.labLinkMan.Name = "labLinkMan";
            this.labLinkMan.Size = new System.Drawing.Size(53, 12);
            this.labLinkMan.TabIndex = 6;
            this.labLinkMan.Text = "联系人：";
            this.labLinkMan.Visible = false;
            // 
            // labBelongAddress
            // 
            this.labBelongAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongAddress.AutoSize = true;
            this.labBelongAddress.BackColor = System.Drawing.SystemColors.Control;
            this.labBelongAddress.Location = new System.Drawing.Point(80, 323);
            this.labBelongAddress.Name = "labBelongAddress";
            this.labBelongAddress.Size = new System.Drawing.Size(41, 12);
            this.labBelongAddress.TabIndex = 5;
            this.labBelongAddress.Text = "地址：";
            this.labBelongAddress.Visible = false;
            // 
            // labCurState
            // 
            this.labCurState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labCurState.AutoSize = true;
            this.labCurState.BackColor = System.Drawing.SystemColors.Control;
            this.labCurState.Location = new System.Drawing.Point(205, 197);
            this.labCurState.Name = "labCurState";
            this.labCurState.Size = new System.Drawing.Size(77, 12);
            this.labCurState.TabIndex = 12;
            this.labCurState.Text = "所属人状态：";
            // 
            // labBelongType
            // 
            this.labBelongType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongType.AutoSize = true;
            this.labBelongType.BackColor = System.Drawing.SystemColors.Control;
            this.labBelongType.Location = new System.Drawing.Point(78, 197);
            this.labBelongType.Name = "labBelongType";
            this.labBelongType.Size = new System.Drawing.Size(77, 12);
            this.labBelongType.TabIndex = 17;
            this.labBelongType.Text = "所属人类型：";
            this.labBelongType.Visible = false;
            // 
            // labBelongName
            // 
            this.labBelongName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongName.AutoSize = true;
            this.labBelongName.BackColor = System.Drawing.SystemColors.Control;
            this.labBelongName.Location = new System.Drawing.Point(205, 165);
            this.labBelongName.Name = "labBelongName";
            this.labBelongName.Size = new System.Drawing.Size(77, 12);
            this.labBelongName.TabIndex = 14;
            this.labBelongName.Text = "所属人名称：";
            // 
            // labUserName
            // 
            this.labUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labUserName.AutoSize = true;
            this.labUserName.BackColor = System.Drawing.SystemColors.Control;
            this.labUserName.Location = new System.Drawing.Point(50, 74);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(77, 12);
            this.labUserName.TabIndex = 13;
            this.labUserName.Text = "交易员名称：";
            // 
            // labBelongID
            // 
            this.labBelongID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labBelongID.AutoSize = true;
            this.labBelongID.BackColor = System.Drawing.SystemColors.Control;
            this.labBelongID.Location = new System.Drawing.Point(49, 165);
            this.labBelongID.Name = "labBelongID";
            this.labBelongID.Size = new System.Drawing.Size(77, 12);
            this.labBelongID.TabIndex = 16;
            this.labBelongID.Text = "所属人代码：";
            // 
            // labUserID
            // 
            this.labUserID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labUserID.AutoSize = true;
            this.labUserID.BackColor = System.Drawing.SystemColors.Control;
            this.labUserID.Location = new System.Drawing.Point(66, 45);
            this.labUserID.Name = "labUserID";
            this.labUserID.Size = new System.Drawing.Size(77, 12);
            this.labUserID.TabIndex = 15;
            this.labUserID.Text = "交易员代码：";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tbAddressValue
            // 
            this.tbAddressValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAddressValue.Location = new System.Drawing.Point(142, 356);
            this.tbAddressValue.Multiline = true;
            this.tbAddressValue.Name = "tbAddressValue";
            this.tbAddressValue.ReadOnly = true;
            this.tbAddressValue.Size = new System.Drawing.Size(246, 42);
            this.tbAddressValue.TabIndex = 55;
            // 
            // UserInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(556, 478);
            this.Controls.Add(this.pnlUserInfo);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserInfoForm";
            this.Load += new System.EventHandler(this.UserInfoForm_Load);
            this.Controls.SetChildIndex(this.pnlUserInfo, 0);
            this.pnlUserInfo.ResumeLayout(false);
            this.pnlUserInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlUserInfo;
        private System.Windows.Forms.Label labFaxValue;
        private System.Windows.Forms.Label labBelongTypeValue;
        private System.Windows.Forms.Label labMobileValue;
        private System.Windows.Forms.Label labPhoneValue;
        private System.Windows.Forms.Label labEmailValue;
        private System.Windows.Forms.Label labBelongNameValue;
        private System.Windows.Forms.Label labLinkManValue;
        private System.Windows.Forms.Label labBelongAddressValue;
        private System.Windows.Forms.Label labPostCodeValue;
        private System.Windows.Forms.Label labUserNameValue;
        private System.Windows.Forms.Label labCurStateValue;
        private System.Windows.Forms.Label labBelongIDValue;
        private System.Windows.Forms.Label labUserIDValue;
        private System.Windows.Forms.Label labEmail;
        private System.Windows.Forms.Label labPostCode;
        private System.Windows.Forms.Label labFax;
        private System.Windows.Forms.Label labMobile;
        private System.Windows.Forms.Label labPhone;
        private System.Windows.Forms.Label labLinkMan;
        private System.Windows.Forms.Label labBelongAddress;
        private System.Windows.Forms.Label labCurState;
        private System.Windows.Forms.Label labBelongType;
        private System.Windows.Forms.Label labBelongName;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.Label labBelongID;
        private System.Windows.Forms.Label labUserID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labUserInfo;
        private System.Windows.Forms.Label labBelongInfo;
        private System.Windows.Forms.Label labUserEmailValue;
        private System.Windows.Forms.Label labUserEmail;
        private System.Windows.Forms.Label labUserMobileValue;
        private System.Windows.Forms.Label labUserMobile;
        private System.Windows.Forms.Label labUserUseNameValue;
        private System.Windows.Forms.Label labUserUseName;
        private System.Windows.Forms.Label labBottom;
        private System.Windows.Forms.ToolTip tp;
        private System.Windows.Forms.Label lbAddress;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnAddrManage;
        private System.Windows.Forms.TextBox tbAddressValue;
    }
}

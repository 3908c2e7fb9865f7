/*
 * Edits two confirmation-prompt switches and persists them per user. LoadSet maps the stored flags
 * to checkboxes, with 0 meaning checked; OK writes the inverse mapping (checked gives "0",
 * unchecked gives "1") into the SpeedyStrategy section of the user's INI file, reloads
 * IssueSetInfo, then asks the owning dialog to refresh its order form and close. Cancel reloads
 * the stored values so discarded edits do not remain on the checkboxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 选项设置面板（由 DialogForm.Set 承载）：交易速度策略的提示框开关，保存到
    /// ISSUEModule/Config/&lt;用户&gt;_ISSUETradeSet.ini，IssueSetInfo 优先读取该文件
    /// </summary>
    public class UserSet : UserControl
    {
        /// <summary>
        /// Assigned by the hosting dialog; while null, OK still saves but nothing is refreshed or
        /// closed.
        /// </summary>
        internal IssueTradeView.DialogForm.Set parentForm;

        public UserSet()
        {
            InitializeComponent();
            BackColor = SysColors.ShowDialogContentColor;
            ForeColor = SysColors.TreeViewNodeForColor;
            ControlColorSet.SetSureButtonColor(btnOK);
            ControlColorSet.SetCancelButtonColor(btnCancel);
            LoadSet();
        }

        /// <summary>
        /// 按当前设置显示
        /// </summary>
        private void LoadSet()
        {
            chkOrderShowDialog.Checked = IssueSetInfo.orderShowDialog == 0;
            chkRevokeShowDialog.Checked = IssueSetInfo.revokeShowDialog == 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IniFile iniFile = new IniFile(EnvironmentUtil.GetFullPath("ISSUEModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "_ISSUETradeSet.ini"));
            iniFile.IniWriteValue("SpeedyStrategy", "OrderShowDialog", chkOrderShowDialog.Checked ? "0" : "1");
            iniFile.IniWriteValue("SpeedyStrategy", "RevokeShowDialog", chkRevokeShowDialog.Checked ? "0" : "1");
            // Reloading after both writes makes the static flags, which LoadSet reads, match what
            // was just saved.
            IssueSetInfo.InitIssueSetInfo();
            if (parentForm != null)
            {
                parentForm.RefreshOrderForm();
                parentForm.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            LoadSet();
            if (parentForm != null)
            {
                parentForm.Close();
            }
        }

        #region 组件设计器生成的代码

        private CheckBox chkOrderShowDialog;
        private CheckBox chkRevokeShowDialog;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnOK;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnCancel;

        private void InitializeComponent()
        {
            this.chkOrderShowDialog = new CheckBox();
            this.chkRevokeShowDialog = new CheckBox();
            this.btnOK = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.SuspendLayout();
            // 
            // chkOrderShowDialog
            // 
            this.chkOrderShowDialog.AutoSize = true;
            this.chkOrderShowDialog.Location = new Point(30, 30);
            this.chkOrderShowDialog.Name = "chkOrderShowDialog";
            this.chkOrderShowDialog.TabIndex = 0;
            this.chkOrderShowDialog.Text = "下单前弹出确认框";
            // 
            // chkRevokeShowDialog
            // 
            this.chkRevokeShowDialog.AutoSize = true;
            this.chkRevokeShowDialog.Location = new Point(30, 60);
            this.chkRevokeShowDialog.Name = "chkRevokeShowDialog";
            this.chkRevokeShowDialog.TabIndex = 1;
            this.chkRevokeShowDialog.Text = "撤单前弹出确认框";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(100, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(65, 21);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确 定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(190, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(65, 21);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // UserSet
            // 
            this.Controls.Add(this.chkOrderShowDialog);
            this.Controls.Add(this.chkRevokeShowDialog);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "UserSet";
            this.Size = new Size(385, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Modal agreement dialog that shows a fixed commitment text and reports the user's choice through
 * DialogResult, OK for agree and Cancel for disagree. It takes no input, so a caller reads only
 * DialogResult after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IssueTradeView.Handle;
using IssueTradeView.Library;

namespace IssueTradeView.OperateDialogForm
{
    /// <summary>
    /// 托管申请承诺书：同意（OK）后才打开托管申请
    /// </summary>
    public class IssueTrustplanPromises : CydeMex.MyForm
    {
        public IssueTrustplanPromises()
        {
            InitializeComponent();
            this.Icon = ResourceFields.IconLabel;
            this.Text = "托管申请承诺书";
            this.Font = FormStyleConfig.FirmFont;
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlContext.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.pnlContext.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            ControlColorSet.SetSureButtonColor(btnOK);
            ControlColorSet.SetCancelButtonColor(btnCancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that a caller using ShowDialog sees OK.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is set explicitly, so a caller checking for OK treats disagreement the same
            // as dismissal.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region 组件设计器生成的代码

        private Panel pnlContext;
        private Label lbPromises;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnOK;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnCancel;

        private void InitializeComponent()
        {
            this.pnlContext = new Panel();
            this.lbPromises = new Label();
            this.btnOK = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPromises
            // 
            this.lbPromises.Location = new Point(20, 20);
            this.lbPromises.Name = "lbPromises";
            this.lbPromises.Size = new Size(320, 110);
            this.lbPromises.Text = "本人承诺申请托管的商品权属清晰、质量合格，并遵守托管计划的各项规定，承担相应的托管费用。";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(90, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(65, 21);
            this.btnOK.Text = "同 意";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(200, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(65, 21);
            this.btnCancel.Text = "不同意";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.lbPromises);
            this.pnlContext.Controls.Add(this.btnOK);
            this.pnlContext.Controls.Add(this.btnCancel);
            this.pnlContext.Dock = DockStyle.Bottom;
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new Size(360, 185);
            // 
            // IssueTrustplanPromises
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(360, 211);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "IssueTrustplanPromises";
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlContext.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows a caller-supplied UserSet control filling this dialog's content panel. The constructor
 * applies colours and scaled sizes, then gives the control a back reference, so it can call
 * RefreshOrderForm, which passes the call on to the main IssueTrade form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IssueTradeView.IssueTradeControl;
using SYSCommon.Library;
using IssueTradeView.Library;
using CydeMex;

using UtilLog;

namespace IssueTradeView.DialogForm
{
    /// <summary>
    /// 选项设置窗体。
    /// </summary>
    public class Set : MyForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlContext;
        private IssueTrade issueTrade;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContext = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContext
            // 
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlContext.Location = new System.Drawing.Point(0, 26);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new System.Drawing.Size(385, 332);
            this.pnlContext.TabIndex = 9;
            // 
            // Set
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(385, 358);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "Set";
            this.Text = "UserSet";
            this.Controls.SetChildIndex(this.pnlContext, 0);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates pnlContext, which SetColor and SetControl
        /// then style, so calling them first would hit a null panel. The title set here replaces
        /// the designer's "UserSet" text.
        /// </summary>
        public Set(UserSet set, IssueTrade mainForm)
        {
            InitializeComponent();
            this.SetColor();
            this.SetControl();
            set.parentForm = this;
            this.issueTrade = mainForm;
            this.Text = "选项设置";
            this.pnlContext.Controls.Add(set);
            set.Dock = DockStyle.Fill;
        }

        private void SetColor()
        {
            this.BackColor = SysColors.ShowDialogTopColor;
            this.pnlContext.BackColor = SysColors.ShowDialogContentColor;
            this.TitleFontColor = SysColors.FormTopForColor;
        }

        private void SetControl()
        {
            // Both dimensions are scaled by queryFontScaleX and truncated by the int cast; for
            // example a configured height of 358 at scale 1.25 gives 447.5, stored as 447.
            this.Height = (int)(FormStyleConfig.controlStyleDic["UserSet"]["Set"].Height * FormStyleConfig.queryFontScaleX);
            this.Width = (int)(FormStyleConfig.controlStyleDic["UserSet"]["Set"].Width * FormStyleConfig.queryFontScaleX);
            this.pnlContext.Height = (int)(FormStyleConfig.controlStyleDic["UserSet"]["pnlContext"].Height * FormStyleConfig.queryFontScaleX);
            // Only the top padding is set, from the scaled Y of the UserSet entry, so the filled
            // control starts that far below the panel's top.
            this.pnlContext.Padding = new Padding(0, (int)(FormStyleConfig.controlStyleDic["UserSet"]["UserSet"].Y * FormStyleConfig.queryFontScaleX), 0, 0);
        }

        internal void RefreshOrderForm()
        {
            this.issueTrade.RefreshOrderForm();
        }

    }
}

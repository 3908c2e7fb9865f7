/*
 * Read-only dialog that shows a delivery application summary and a given selected-number string,
 * with only a close button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IssueTradeView.Handle;
using IssueTradeView.Library;

namespace IssueTradeView.OperateDialogForm
{
    /// <summary>
    /// 显示交收申请的所选号码
    /// </summary>
    public class IssueSelectnumMessage : CydeMex.MyForm
    {
        /// <summary>
        /// The caller supplies the number text ready to show; this form does no lookup or parsing.
        /// </summary>
        public IssueSelectnumMessage(DataRow row, string selectNumber)
        {
            InitializeComponent();
            this.Icon = ResourceFields.IconLabel;
            this.Text = "交收所选号";
            this.Font = FormStyleConfig.FirmFont;
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlContext.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.pnlContext.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            ControlColorSet.SetSureButtonColor(btnClose);
            // Each column value is formatted by string.Format, so an apply ID of 1001, commodity
            // A1 and quantity 5 read "交收申请号：1001    商品代码：A1    交收数量：5".
            lbDelivery.Text = string.Format("交收申请号：{0}    商品代码：{1}    交收数量：{2}", row["DeliveryApplyID"], row["CommodityID"], row["DeliveryQty"]);
            // The box is multiline, read-only and scrolls vertically, so long number lists can be
            // read but not edited.
            tbSelectNumber.Text = selectNumber;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 组件设计器生成的代码

        private Panel pnlContext;
        private Label lbDelivery;
        private TextBox tbSelectNumber;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnClose;

        private void InitializeComponent()
        {
            this.pnlContext = new Panel();
            this.lbDelivery = new Label();
            this.tbSelectNumber = new TextBox();
            this.btnClose = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDelivery
            // 
            this.lbDelivery.AutoSize = true;
            this.lbDelivery.Location = new Point(20, 15);
            this.lbDelivery.Name = "lbDelivery";
            // 
            // tbSelectNumber
            // 
            this.tbSelectNumber.Location = new Point(20, 40);
            this.tbSelectNumber.Multiline = true;
            this.tbSelectNumber.Name = "tbSelectNumber";
            this.tbSelectNumber.ReadOnly = true;
            this.tbSelectNumber.ScrollBars = ScrollBars.Vertical;
            this.tbSelectNumber.Size = new Size(360, 120);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(168, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(65, 21);
            this.btnClose.Text = "关 闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.lbDelivery);
            this.pnlContext.Controls.Add(this.tbSelectNumber);
            this.pnlContext.Controls.Add(this.btnClose);
            this.pnlContext.Dock = DockStyle.Bottom;
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new Size(400, 205);
            // 
            // IssueSelectnumMessage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(400, 231);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "IssueSelectnumMessage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

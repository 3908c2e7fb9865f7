/*
 * Shows one delivery application row (apply ID, commodity, quantity) and submits a number the user
 * types for it. On OK the typed text must be non-empty; then a condition is built from the row's
 * DeliveryApplyID and the text and sent through IssueSubmitNumService without waiting. The service
 * calls Callback, which passes the response through the main form's synchronization context to
 * GetResult. GetResult then hands the response's Result to OperateDialogCommon.ShowResult along
 * with the success message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using IssueService.Service.IssueOperateService;
using IssueService.VO.IssueOperateVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox;

namespace IssueTradeView.OperateDialogForm
{

    /// <summary>
    /// 交收选号：为交收申请提交所选号码
    /// </summary>
    public class IssueSelectNo : CydeMex.MyForm
    {
        /// <summary>
        /// Kept after construction because btnOK_Click reads DeliveryApplyID from it again; the row
        /// must have the DeliveryApplyID, CommodityID and DeliveryQty columns or the indexer
        /// throws.
        /// </summary>
        private DataRow dataRow;
        /// <summary>
        /// Supplies the synchronization context used by Callback, so it must be set before any
        /// submit result comes back.
        /// </summary>
        private IssueTrade mainForm;

        public IssueSelectNo(DataRow row, IssueTrade issueTrade)
        {
            InitializeComponent();
            dataRow = row;
            mainForm = issueTrade;
            this.Icon = ResourceFields.IconLabel;
            this.Text = "交收选号";
            this.Font = FormStyleConfig.FirmFont;
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlContext.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.pnlContext.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            ControlColorSet.SetSureButtonColor(btnOK);
            ControlColorSet.SetCancelButtonColor(btnCancel);
            ControlColorSet.SetColor(tbSelectNo);
            // The labels are filled once here and are display only; the request takes its ID from
            // the row, not from lbValue0.
            lbValue0.Text = dataRow["DeliveryApplyID"].ToString();
            lbValue1.Text = dataRow["CommodityID"].ToString();
            lbValue2.Text = dataRow["DeliveryQty"].ToString();
        }

        private void IssueSelectNo_Load(object sender, EventArgs e)
        {
            // Focus is set in Load, not in the constructor, so the input box is ready for typing
            // once the form is shown.
            tbSelectNo.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only an empty string is rejected, so text made of spaces passes and is sent
            // unchanged.
            if (string.IsNullOrEmpty(tbSelectNo.Text))
            {
                MyMessageBox.Show("所选号码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            IssueSubmitNumConditionVO condition = new IssueSubmitNumConditionVO();
            condition.DeliveryApplyID = dataRow["DeliveryApplyID"].ToString();
            condition.SelectNo = tbSelectNo.Text;
            // The call returns at once and the dialog stays open; the outcome appears later
            // through Callback and GetResult.
            new IssueSubmitNumService().IssueSubmitNumByAsync(condition, new WaitCallback(Callback));
        }

        private void GetResult(object o)
        {
            IssueSubmitNumResponseVO response = o as IssueSubmitNumResponseVO;
            // If o is null or not an IssueSubmitNumResponseVO, the cast gives null and ShowResult
            // receives null as the result.
            OperateDialogCommon.ShowResult(this, response == null ? null : response.Result, "选号成功");
        }

        /// <summary>
        /// 服务回调在工作线程上，经主界面的同步上下文回到界面线程
        /// </summary>
        private void Callback(object o)
        {
            // Send is synchronous, so the worker thread waits until GetResult has finished on the
            // interface thread.
            mainForm.synchronizationContest.Send(new SendOrPostCallback(GetResult), o);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without sending anything; a request already sent still runs its callback.
            this.Close();
        }

        #region 组件设计器生成的代码

        private Panel pnlContext;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnOK;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnCancel;
        private Label lbName0;
        private Label lbValue0;
        private Label lbName1;
        private Label lbValue1;
        private Label lbName2;
        private Label lbValue2;
        private Label lbSelectNo;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbSelectNo;

        private void InitializeComponent()
        {
            this.pnlContext = new Panel();
            this.btnOK = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbName0 = new Label();
            this.lbValue0 = new Label();
            this.lbName1 = new Label();
            this.lbValue1 = new Label();
            this.lbName2 = new Label();
            this.lbValue2 = new Label();
            this.lbSelectNo = new Label();
            this.tbSelectNo = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbName0 / lbValue0
            // 
            this.lbName0.AutoSize = true;
            this.lbName0.Location = new Point(30, 20);
            this.lbName0.Name = "lbName0";
            this.lbName0.Text = "交收申请号";
            this.lbValue0.AutoSize = true;
            this.lbValue0.Location = new Point(130, 20);
            this.lbValue0.Name = "lbValue0";
            this.pnlContext.Controls.Add(this.lbName0);
            this.pnlContext.Controls.Add(this.lbValue0);
            // 
            // lbName1 / lbValue1
            // 
            this.lbName1.AutoSize = true;
            this.lbName1.Location = new Point(30, 48);
            this.lbName1.Name = "lbName1";
            this.lbName1.Text = "商品代码";
            this.lbValue1.AutoSize = true;
            this.lbValue1.Location = new Point(130, 48);
            this.lbValue1.Name = "lbValue1";
            this.pnlContext.Controls.Add(this.lbName1);
            this.pnlContext.Controls.Add(this.lbValue1);
            // 
            // lbName2 / lbValue2
            // 
            this.lbName2.AutoSize = true;
            this.lbName2.Location = new Point(30, 76);
            this.lbName2.Name = "lbName2";
            this.lbName2.Text = "交收数量";
            this.lbValue2.AutoSize = true;
            this.lbValue2.Location = new Point(130, 76);
            this.lbValue2.Name = "lbValue2";
            this.pnlContext.Controls.Add(this.lbName2);
            this.pnlContext.Controls.Add(this.lbValue2);
            // 
            // lbSelectNo / tbSelectNo
            // 
            this.lbSelectNo.AutoSize = true;
            this.lbSelectNo.Location = new Point(30, 104);
            this.lbSelectNo.Name = "lbSelectNo";
            this.lbSelectNo.Text = "所选号码";
            this.tbSelectNo.Location = new Point(130, 100);
            this.tbSelectNo.Name = "tbSelectNo";
            this.tbSelectNo.Size = new Size(120, 21);
            this.pnlContext.Controls.Add(this.lbSelectNo);
            this.pnlContext.Controls.Add(this.tbSelectNo);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(70, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(65, 21);
            this.btnOK.Text = "确 定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(160, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(65, 21);
            this.btnCancel.Text = "取 消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.btnOK);
            this.pnlContext.Controls.Add(this.btnCancel);
            this.pnlContext.Dock = DockStyle.Bottom;
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new Size(300, 182);
            // 
            // IssueSelectNo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(300, 208);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "IssueSelectNo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.IssueSelectNo_Load);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows one trust plan row (plan ID, commodity code and name, trust price) and collects a
 * warehouse code, a bill number and an apply quantity for a trust application. On OK the warehouse
 * code must be non-empty and the quantity must pass OperateDialogCommon.IsIntegerPositive. Then a
 * condition is built from the row's TrustPlanID and the three text boxes and sent through
 * IssueTrustApplyService without waiting. The service calls Callback, which passes the response
 * through the main form's synchronization context to GetResult, and GetResult shows the outcome
 * through OperateDialogCommon.ShowResult.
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
    /// 托管计划申请：填写仓库、仓单和申请数量
    /// </summary>
    public class IssueTrustApply : CydeMex.MyForm
    {
        /// <summary>
        /// Read again in btnOK_Click for TrustPlanID; the row must have the four columns used in
        /// the constructor or the indexer throws.
        /// </summary>
        private DataRow dataRow;
        /// <summary>
        /// Supplies the synchronization context Callback relies on, so it must be set before a
        /// result arrives.
        /// </summary>
        private IssueTrade mainForm;

        public IssueTrustApply(DataRow row, IssueTrade issueTrade)
        {
            InitializeComponent();
            dataRow = row;
            mainForm = issueTrade;
            this.Icon = ResourceFields.IconLabel;
            this.Text = "托管申请";
            this.Font = FormStyleConfig.FirmFont;
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlContext.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.pnlContext.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            ControlColorSet.SetSureButtonColor(btnOK);
            ControlColorSet.SetCancelButtonColor(btnCancel);
            ControlColorSet.SetColor(tbWarehouseID);
            ControlColorSet.SetColor(tbBillID);
            ControlColorSet.SetColor(tbApplyQty);
            // These labels are display only; the request takes the plan ID from the row.
            lbValue0.Text = dataRow["TrustPlanID"].ToString();
            lbValue1.Text = dataRow["CommodityID"].ToString();
            lbValue2.Text = dataRow["CommodityName"].ToString();
            lbValue3.Text = dataRow["TrustPrice"].ToString();
        }

        private void IssueTrustApply_Load(object sender, EventArgs e)
        {
            // The warehouse code is the first required field, so it gets focus when the form
            // loads.
            tbWarehouseID.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The warehouse code is checked first, so an empty warehouse code is reported even if
            // the quantity is also invalid.
            if (string.IsNullOrEmpty(tbWarehouseID.Text))
            {
                MyMessageBox.Show("仓库代码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            // The label text is passed for use in the check's message; a false result stops the
            // submit and the dialog stays open.
            if (!OperateDialogCommon.IsIntegerPositive(tbApplyQty.Text, "申请数量"))
            {
                return;
            }
            IssueTrustApplyConditionVO condition = new IssueTrustApplyConditionVO();
            condition.TrustPlanID = dataRow["TrustPlanID"].ToString();
            condition.WarehouseID = tbWarehouseID.Text;
            // The bill number is not checked, so an empty value is sent as is.
            condition.BillID = tbBillID.Text;
            // The quantity is sent as the text that passed the check, not as a parsed number.
            condition.ApplyQty = tbApplyQty.Text;
            // The call returns at once; the outcome arrives later through Callback.
            new IssueTrustApplyService().IssueTrustApplyByAsync(condition, new WaitCallback(Callback));
        }

        private void GetResult(object o)
        {
            IssueTrustApplyResponseVO response = o as IssueTrustApplyResponseVO;
            // If o is null or of another type, the cast gives null and ShowResult receives null as
            // the result.
            OperateDialogCommon.ShowResult(this, response == null ? null : response.Result, "托管申请成功");
        }

        /// <summary>
        /// 服务回调在工作线程上，经主界面的同步上下文回到界面线程
        /// </summary>
        private void Callback(object o)
        {
            // Send blocks the worker thread until GetResult has run on the interface thread.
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
        private Label lbName3;
        private Label lbValue3;
        private Label lbWarehouseID;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbWarehouseID;
        private Label lbBillID;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbBillID;
        private Label lbApplyQty;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbApplyQty;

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
            this.lbName3 = new Label();
            this.lbValue3 = new Label();
            this.lbWarehouseID = new Label();
            this.tbWarehouseID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbBillID = new Label();
            this.tbBillID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbApplyQty = new Label();
            this.tbApplyQty = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbName0 / lbValue0
            // 
            this.lbName0.AutoSize = true;
            this.lbName0.Location = new Point(30, 20);
            this.lbName0.Name = "lbName0";
            this.lbName0.Text = "托管计划";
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
            this.lbName2.Text = "商品名称";
            this.lbValue2.AutoSize = true;
            this.lbValue2.Location = new Point(130, 76);
            this.lbValue2.Name = "lbValue2";
            this.pnlContext.Controls.Add(this.lbName2);
            this.pnlContext.Controls.Add(this.lbValue2);
            // 
            // lbName3 / lbValue3
            // 
            this.lbName3.AutoSize = true;
            this.lbName3.Location = new Point(30, 104);
            this.lbName3.Name = "lbName3";
            this.lbName3.Text = "托管价格";
            this.lbValue3.AutoSize = true;
            this.lbValue3.Location = new Point(130, 104);
            this.lbValue3.Name = "lbValue3";
            this.pnlContext.Controls.Add(this.lbName3);
            this.pnlContext.Controls.Add(this.lbValue3);
            // 
            // lbWarehouseID / tbWarehouseID
            // 
            this.lbWarehouseID.AutoSize = true;
            this.lbWarehouseID.Location = new Point(30, 132);
            this.lbWarehouseID.Name = "lbWarehouseID";
            this.lbWarehouseID.Text = "仓库代码";
            this.tbWarehouseID.Location = new Point(130, 128);
            this.tbWarehouseID.Name = "tbWarehouseID";
            this.tbWarehouseID.Size = new Size(120, 21);
            this.pnlContext.Controls.Add(this.lbWarehouseID);
            this.pnlContext.Controls.Add(this.tbWarehouseID);
            // 
            // lbBillID / tbBillID
            // 
            this.lbBillID.AutoSize = true;
            this.lbBillID.Location = new Point(30, 160);
            this.lbBillID.Name = "lbBillID";
            this.lbBillID.Text = "仓单号";
            this.tbBillID.Location = new Point(130, 156);
            this.tbBillID.Name = "tbBillID";
            this.tbBillID.Size = new Size(120, 21);
            this.pnlContext.Controls.Add(this.lbBillID);
            this.pnlContext.Controls.Add(this.tbBillID);
            // 
            // lbApplyQty / tbApplyQty
            // 
            this.lbApplyQty.AutoSize = true;
            this.lbApplyQty.Location = new Point(30, 188);
            this.lbApplyQty.Name = "lbApplyQty";
            this.lbApplyQty.Text = "申请数量";
            this.tbApplyQty.Location = new Point(130, 184);
            this.tbApplyQty.Name = "tbApplyQty";
            this.tbApplyQty.Size = new Size(120, 21);
            this.pnlContext.Controls.Add(this.lbApplyQty);
            this.pnlContext.Controls.Add(this.tbApplyQty);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(70, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(65, 21);
            this.btnOK.Text = "确 定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(160, 226);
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
            this.pnlContext.Size = new Size(300, 266);
            // 
            // IssueTrustApply
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(300, 292);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "IssueTrustApply";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.IssueTrustApply_Load);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Dialog for confirming a ratio allotment for one row. The constructor shows the row's AssignID,
 * CommodityID, CommodityName, RatioPrice and PlanAssignQty; on Load the maximum is first set to
 * the planned quantity and replaced if the asynchronous max-quantity query succeeds. OK validates
 * the entered quantity as a positive integer not above the shown maximum and submits it
 * asynchronously. Both service callbacks arrive on a worker thread and marshal onto the UI thread
 * through the main form's synchronization context before touching any control.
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
using UtilCommon;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox;

namespace IssueTradeView.OperateDialogForm
{

    /// <summary>
    /// 比例配售申购确认：按分配编号查询最大可配售量，确认配售数量
    /// </summary>
    public class IssueRatioAssign : CydeMex.MyForm
    {
        /// <summary>
        /// Every column the dialog reads must exist in this row, since indexing a DataRow by a
        /// missing column name throws.
        /// </summary>
        private DataRow dataRow;
        private IssueTrade mainForm;

        public IssueRatioAssign(DataRow row, IssueTrade issueTrade)
        {
            InitializeComponent();
            dataRow = row;
            mainForm = issueTrade;
            this.Icon = ResourceFields.IconLabel;
            this.Text = "比例配售";
            this.Font = FormStyleConfig.FirmFont;
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlContext.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.pnlContext.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            ControlColorSet.SetSureButtonColor(btnOK);
            ControlColorSet.SetCancelButtonColor(btnCancel);
            ControlColorSet.SetColor(tbAssignQty);
            lbValue0.Text = dataRow["AssignID"].ToString();
            lbValue1.Text = dataRow["CommodityID"].ToString();
            lbValue2.Text = dataRow["CommodityName"].ToString();
            lbValue3.Text = dataRow["RatioPrice"].ToString();
            lbValue4.Text = dataRow["PlanAssignQty"].ToString();
        }

        private void IssueRatioAssign_Load(object sender, EventArgs e)
        {
            // The planned quantity serves as the limit until the query answers, so OK compares
            // against it if the user confirms before the reply or if the query fails.
            lbMaxQty.Text = dataRow["PlanAssignQty"].ToString();
            IssueRatioAssignMaxQtyQueryConditionVO condition = new IssueRatioAssignMaxQtyQueryConditionVO();
            condition.AssignID = dataRow["AssignID"].ToString();
            new IssueRatioAssignMaxQtyQueryService().QueryIssueRatioassignByAsync(condition, new WaitCallback(MaxQtyCallback));
        }

        private void MaxQtyCallback(object o)
        {
            // Send blocks the worker thread until FillMaxQty has run on the UI thread.
            mainForm.synchronizationContest.Send(new SendOrPostCallback(FillMaxQty), o);
        }

        private void FillMaxQty(object o)
        {
            IssueRatioAssignMaxQtyQueryResponseVO response = o as IssueRatioAssignMaxQtyQueryResponseVO;
            // A null response, a null result or a negative RetCode leaves the planned quantity as
            // the limit.
            if (response != null && response.Result != null && response.Result.RetCode >= 0)
            {
                lbMaxQty.Text = response.Result.AssignQty.ToString();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!OperateDialogCommon.IsIntegerPositive(tbAssignQty.Text, "配售数量"))
            {
                return;
            }
            // Compares as longs, after the positive-integer check, against whatever lbMaxQty
            // currently shows: entering 150 against a maximum of 100 is rejected.
            if (ConvertType.StrToLong(tbAssignQty.Text) > ConvertType.StrToLong(lbMaxQty.Text))
            {
                MyMessageBox.Show("配售数量不能超过最大可配售量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            IssueRatioassignSureConditionVO condition = new IssueRatioassignSureConditionVO();
            condition.AssignID = dataRow["AssignID"].ToString();
            // Sends the validated raw text rather than the parsed number.
            condition.AssignQty = tbAssignQty.Text;
            new IssueRatioassignSureService().IssueRatioassignSureByAsync(condition, new WaitCallback(Callback));
        }

        private void GetResult(object o)
        {
            IssueRatioassignSureResponseVO response = o as IssueRatioassignSureResponseVO;
            // A missing response reaches ShowResult as a null result.
            OperateDialogCommon.ShowResult(this, response == null ? null : response.Result, "比例配售成功");
        }

        /// <summary>
        /// 服务回调在工作线程上，经主界面的同步上下文回到界面线程
        /// </summary>
        private void Callback(object o)
        {
            mainForm.synchronizationContest.Send(new SendOrPostCallback(GetResult), o);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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
        private Label lbName4;
        private Label lbValue4;
        private Label lbAssignQty;
        private Label lbMaxQtyName;
        private Label lbMaxQty;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbAssignQty;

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
            this.lbName4 = new Label();
            this.lbValue4 = new Label();
            this.lbAssignQty = new Label();
            this.lbMaxQtyName = new Label();
            this.lbMaxQty = new Label();
            this.tbAssignQty = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbName0 / lbValue0
            // 
            this.lbName0.AutoSize = true;
            this.lbName0.Location = new Point(30, 20);
            this.lbName0.Name = "lbName0";
            this.lbName0.Text = "分配编号";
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
            this.lbName3.Text = "配售价格";
            this.lbValue3.AutoSize = true;
            this.lbValue3.Location = new Point(130, 104);
            this.lbValue3.Name = "lbValue3";
            this.pnlContext.Controls.Add(this.lbName3);
            this.pnlContext.Controls.Add(this.lbValue3);
            // 
            // lbName4 / lbValue4
            // 
            this.lbName4.AutoSize = true;
            this.lbName4.Location = new Point(30, 132);
            this.lbName4.Name = "lbName4";
            this.lbName4.Text = "计划配售量";
            this.lbValue4.AutoSize = true;
            this.lbValue4.Location = new Point(130, 132);
            this.lbValue4.Name = "lbValue4";
            this.pnlContext.Controls.Add(this.lbName4);
            this.pnlContext.Controls.Add(this.lbValue4);
            // 
            // lbAssignQty / tbAssignQty
            // 
            this.lbAssignQty.AutoSize = true;
            this.lbAssignQty.Location = new Point(30, 160);
            this.lbAssignQty.Name = "lbAssignQty";
            this.lbAssignQty.Text = "配售数量";
            this.tbAssignQty.Location = new Point(130, 156);
            this.tbAssignQty.Name = "tbAssignQty";
            this.tbAssignQty.Size = new Size(120, 21);
            this.pnlContext.Controls.Add(this.lbAssignQty);
            this.pnlContext.Controls.Add(this.tbAssignQty);
            // 
            // lbMaxQtyName / lbMaxQty
            // 
            this.lbMaxQtyName.AutoSize = true;
            this.lbMaxQtyName.Location = new Point(30, 188);
            this.lbMaxQtyName.Name = "lbMaxQtyName";
            this.lbMaxQtyName.Text = "最大可配售量";
            this.lbMaxQty.AutoSize = true;
            this.lbMaxQty.Location = new Point(130, 188);
            this.lbMaxQty.Name = "lbMaxQty";
            this.pnlContext.Controls.Add(this.lbMaxQtyName);
            this.pnlContext.Controls.Add(this.lbMaxQty);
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
            // IssueRatioAssign
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(300, 292);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "IssueRatioAssign";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.IssueRatioAssign_Load);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

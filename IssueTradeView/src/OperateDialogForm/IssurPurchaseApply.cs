/*
 * A dialog that shows one issue row's details, takes a purchase quantity, checks it, asks for
 * confirmation and sends an asynchronous purchase request. The constructor stores the row and the
 * owning form, then applies colors, scaled layout and localized captions. On load the labels are
 * filled from the row, and a query for the maximum quantity the user may apply for is started.
 * Both service replies come back through WaitCallback handlers, which pass the response through
 * the main form's synchronization context with Send before any label or message box is touched. A
 * successful purchase sets DialogResult.OK and closes the dialog.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService;
using IssueService.Service.IssueOperateService;
using IssueService.VO.IssueOperateVO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using UtilCommon;

namespace IssueTradeView.OperateDialogForm
{
    public class IssurPurchaseApply : CydeMex.MyForm
    {
        /// <summary>
        /// Source row for every value label and for the TrustPlanID sent in both requests; when it
        /// is null the labels show dashes and no query is sent.
        /// </summary>
        private DataRow dataRow = null;
        /// <summary>
        /// Used only for its synchronization context, which carries service replies back to the UI
        /// before controls are changed.
        /// </summary>
        private IssueTrade mainForm = null;
        /// <summary>
        /// Each service is newly created per request and replaces the previous instance.
        /// </summary>
        private IssuePurchaseMaxqtyQueryService issuePurchaseMaxqtyQueryService = null;
        private IssuePurchaseService issuePurchaseService = null;

        private IContainer components = null;
        private Panel pnlContext;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnCancel;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnOK;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSubscribeAll;
        private Label lbIntroduct;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbNumValue;
        private Label lbNum;
        private Label lbMaxPurchase;
        private Label lbMaxPurchaseValue;
        private Label lbIssueEndTime;
        private Label lbIssueEndTimeValue;
        private Label lbIssueStartTime;
        private Label lbIssueStartTimeValue;
        private Label lbChangeMinNumValue;
        private Label lbChangeMinNum;
        private Label lbPurchaseMaxNum;
        private Label lbPurchaseMaxNumValue;
        private Label lbPurchaseMinNum;
        private Label lbPurchaseMinNumValue;
        private Label lbIssueNum;
        private Label lbIssueNumValue;
        private Label lbIssuePrice;
        private Label lbIssuePriceValue;
        private Label lbCommodityName;
        private Label lbCommodityID;
        private Label lbCommodityNameValue;
        private Label lbCommodityIDValue;

        public IssurPurchaseApply(DataRow row, IssueTrade issueTrade)
        {
            // Must run first: the later setup steps read controls and the form Name that the
            // designer code creates.
            InitializeComponent();

            dataRow = row;
            mainForm = issueTrade;

            this.Icon = ResourceFields.IconLabel;
            // Replaces the title set by the designer code.
            this.Text = "托管发行申购";

            SetColor();
            SetControl();
            SetTextInfo();
        }

        /// <summary> 
        /// 颜色设置
        /// </summary> 
        private void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;

            this.pnlContext.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;

            ControlColorSet.SetSureButtonColor(this.btnOK);
            ControlColorSet.SetCancelButtonColor(btnCancel);
            ControlColorSet.SetColor(tbNumValue);

            this.lbIntroduct.ForeColor = SYSCommon.Library.SysColors.TipColor;

            // Mouse-down color equals the normal back color, so pressing the button shows no color
            // change.
            btnSubscribeAll.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            btnSubscribeAll.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            btnSubscribeAll.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }

        /// <summary> 
        /// 语言切换
        /// </summary> 
        private void SetTextInfo()
        {
            // Captions are looked up by resource key and replace the designer defaults.
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID1");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName1");
            lbIssuePrice.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbIssuePrice");
            lbIssueNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbIssueNum");
            lbPurchaseMinNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbPurchaseMinNum");
            lbPurchaseMaxNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbPurchaseMaxNum");
            lbChangeMinNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbChangeMinNum");
            lbIssueStartTime.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbIssueStartTime");
            lbIssueEndTime.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbIssueEndTime");
            lbMaxPurchase.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbMaxPurchase");
            lbIntroduct.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbIntroduct");
            lbNum.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbNum");            

            btnOK.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnOK");
            btnCancel.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnClose");
            btnSubscribeAll.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSubscribeAll");
        }

        /// <summary> 
        /// 界面控件统一风格
        /// </summary> 
        private void SetControl()
        {
            this.Font = FormStyleConfig.FirmFont;

            // Style entries are keyed first by the form's Name and then by control name; the
            // form's own entry uses the key Name + ".Location".
            FormStyleConfig.SetControlLocationAndSize(this, FormStyleConfig.controlStyleDic[Name][Name + ".Location"]);
            FormStyleConfig.SetControlLocationAndSize(pnlContext, FormStyleConfig.controlStyleDic[Name][pnlContext.Name]);
            FormStyleConfig.SetSubControlSize(pnlContext, FormStyleConfig.controlStyleDic[Name], FormStyleConfig.firmFontScaleX);

            // Y is derived from lbNum and the control's own height so the text box and the
            // subscribe-all button line up with their label after resizing.
            tbNumValue.Location = new Point(tbNumValue.Location.X, FormStyleConfig.CalculateY(lbNum, tbNumValue.Height));
            btnSubscribeAll.Location = new Point(btnSubscribeAll.Location.X, FormStyleConfig.CalculateY(lbNum, btnSubscribeAll.Height));

            //调整窗体大小
            this.Width = (int)(this.Width * FormStyleConfig.firmFontScaleX);
            // Both dimensions use the horizontal scale factor; the int cast truncates, so a height
            // of 466 at scale 1.25 becomes 582.
            this.Height = (int)(this.Height * FormStyleConfig.firmFontScaleX);
            pnlContext.Height = (int)(pnlContext.Height * FormStyleConfig.firmFontScaleX);
        }

        private void IssurPurchaseApply_Load(object sender, EventArgs e)
        {
            // Data is filled here rather than in the constructor, so the maximum-quantity query
            // starts only when the form loads.
            AddData(dataRow);
        }

        private void AddData(DataRow dataRow)
        {
            if (dataRow == null)
            {
                lbCommodityIDValue.Text = "-";
                lbCommodityNameValue.Text = "-";
                lbIssuePriceValue.Text = "-";
                lbIssueNumValue.Text = "-";
                lbPurchaseMinNumValue.Text = "-";
                lbPurchaseMaxNumValue.Text = "-";
                lbChangeMinNumValue.Text = "-";
                lbIssueStartTimeValue.Text = "-";
                lbIssueEndTimeValue.Text = "-";
                lbMaxPurchaseValue.Text = "-";
            }
            else
            {
                // ToString on a DBNull value gives an empty string, so missing columns display
                // blank.
                lbCommodityIDValue.Text = dataRow["CommodityID"].ToString();
                lbCommodityNameValue.Text = dataRow["CommodityName"].ToString();
                lbIssuePriceValue.Text = dataRow["PurchasePrice"].ToString();
                lbIssueNumValue.Text = dataRow["IssueQty"].ToString();
                lbPurchaseMinNumValue.Text = dataRow["MinPurchaseQty"].ToString();
                lbPurchaseMaxNumValue.Text = dataRow["MaxPurchaseQty"].ToString();
                lbChangeMinNumValue.Text = dataRow["MinPurchaseChangeQty"].ToString();
                lbIssueStartTimeValue.Text = dataRow["IssueStartDate"].ToString();
                lbIssueEndTimeValue.Text = dataRow["IssueEndDate"].ToString();
                // Starts with the row's maximum so the label has a value before the query returns,
                // or if the query fails.
                lbMaxPurchaseValue.Text = lbPurchaseMaxNumValue.Text;

                GetPurchaseMaxQty();
            }
        }

        /// <summary>
        /// Sends the request and returns at once; the result arrives later through
        /// GetPurchaseMaxQtyCallback.
        /// </summary>
        private void GetPurchaseMaxQty()
        {
            issuePurchaseMaxqtyQueryService = new IssuePurchaseMaxqtyQueryService();
            IssuePurchaseMaxqtyQueryConditionVO reqVO = new IssuePurchaseMaxqtyQueryConditionVO();
            reqVO.TrustPlanID = dataRow["TrustPlanID"].ToString();
            WaitCallback waitCallback = new WaitCallback(GetPurchaseMaxQtyCallback);
            issuePurchaseMaxqtyQueryService.QueryIssuePurchaseMaxqtyByAsync(reqVO, waitCallback);
        }

        private void GetPurchaseMaxQtyCallback(object o)
        {
            try
            {
                SendOrPostCallback callback = new SendOrPostCallback(FillPurchaseMaxQty);
                // SynchronizationContext.Send is synchronous, so the calling thread waits until
                // FillPurchaseMaxQty has finished. Exceptions that reach this point are logged and
                // not rethrown.
                mainForm.synchronizationContest.Send(callback, o);
            }
            catch (System.Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("获取最大可申购量回调出错：" + ex.Message);
            }
        }

        private void FillPurchaseMaxQty(object o)
        {
            IssuePurchaseMaxqtyQueryResponseVO respVO = o as IssuePurchaseMaxqtyQueryResponseVO;
            // On a missing response or a negative return code the row-derived maximum stays
            // displayed.
            if (respVO == null || respVO.Result.RetCode < 0)
            {
                return;
            }
            lbMaxPurchaseValue.Text = respVO.Result.MaxApplyQty.ToString();
            // Moves lbIntroduct to the right of the value label, leaving a gap equal to the style
            // entry's width. For example, X 262 plus width 30 plus 20 gives X 312.
            lbIntroduct.Location = new Point((lbMaxPurchaseValue.Location.X + lbMaxPurchaseValue.Width + FormStyleConfig.controlStyleDic[Name]["lbIntroduct"].Width), lbIntroduct.Location.Y);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PurchaseDataValidate())
            {
                // Confirmation shows the commodity code, the issue price and the quantity text
                // exactly as entered.
                string text = string.Format("商品代码：{0}\r\n发行价：{1}\r\n申购数量：{2}\r\n确定要申购吗？", lbCommodityIDValue.Text, lbIssuePriceValue.Text, tbNumValue.Text);
                if (DialogResult.OK == OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(text, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, ResourceFields.IconLabel))
                {
                    issuePurchaseService = new IssuePurchaseService();
                    IssuePurchaseConditionVO reqVO = new IssuePurchaseConditionVO();
                    reqVO.TrustPlanID = dataRow["TrustPlanID"].ToString();
                    reqVO.CommodityID = lbCommodityIDValue.Text;
                    // The quantity is sent as the raw text box string that validation has already
                    // accepted.
                    reqVO.IssueQty = tbNumValue.Text;
                    WaitCallback waitCallback = new WaitCallback(PurchaseCallback);
                    issuePurchaseService.IssuePurchaseByAsync(reqVO, waitCallback);
                }
            }
        }

        private void PurchaseCallback(object o)
        {
            try
            {
                SendOrPostCallback callback = new SendOrPostCallback(GetPurchaseInfo);
                // Uses the same marshaling pattern as GetPurchaseMaxQtyCallback, so message boxes
                // and Close run on the main form's context.
                mainForm.synchronizationContest.Send(callback, o);
            }
            catch (System.Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品申购回调出错：" + ex.Message);
            }
        }

        private void GetPurchaseInfo(object o)
        {
            IssuePurchaseResponseVO respVO = o as IssuePurchaseResponseVO;
            // A null response or a null Result is reported as a network timeout.
            if (null == respVO || null == respVO.Result)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            if (respVO.Result.RetCode < 0)
            {
                // On failure the server's message is shown and the dialog stays open, so the user
                // can change the quantity and submit again.
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("申购失败:" + respVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            else
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("申购成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
                // Sets OK before closing so the caller can tell that a purchase succeeded.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The checks run in a fixed order: empty, whole positive number, maximum, minimum, then
        /// step multiple. The first failure shows its message, focuses the text box and returns
        /// false.
        /// </summary>
        private bool PurchaseDataValidate()
        {
            if (string.IsNullOrEmpty(tbNumValue.Text))
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("申购数量不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                tbNumValue.Focus();
                return false;
            }
            // Text such as "2.5" fails TrustCountValidate. Text that int.TryParse rejects, such as
            // "2.0" or a number beyond int range, fails IsIntegerPositive, as does any value below
            // 1. All of these show the same message.
            if (!TrustCountValidate() || !IsIntegerPositive())
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("申购数量必须为大于0的整数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                tbNumValue.Focus();
                return false;
            }

            // Limits are read back from the label text, so they are whatever AddData displayed.
            double num = ConvertType.StrToDouble(tbNumValue.Text);
            double minPurchaseQty = ConvertType.StrToDouble(lbPurchaseMinNumValue.Text);
            double maxPurchaseQty = ConvertType.StrToDouble(lbPurchaseMaxNumValue.Text);
            double changeQty = ConvertType.StrToDouble(lbChangeMinNumValue.Text);

            // Compares against the row's MaxPurchaseQty label, not against lbMaxPurchaseValue,
            // which holds the queried maximum.
            if (num > maxPurchaseQty)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("申购数量不能超过最大可申购量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                tbNumValue.Focus();
                return false;
            }
            if (num < minPurchaseQty)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("申购数量不能小于最小申购量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                tbNumValue.Focus();
                return false;
            }
            // With a step of 100, a quantity of 250 gives 2.5, which is greater than 2, so it is
            // rejected; 300 gives exactly 3 and passes.
            double multiple = num / changeQty;
            if (multiple > (long)multiple)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("申购数量必须是最小变动量的倍数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                tbNumValue.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the text box directly. "0" and "abc" return false, while "5" returns true.
        /// </summary>
        public bool IsIntegerPositive()
        {
            int value = 0;

            if (int.TryParse(tbNumValue.Text, out value))
            {
                if (value < 1)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        private bool TrustCountValidate()
        {
            // "3.5" gives 3.5, which differs from its floor of 3, so it returns false; "4" returns
            // true.
            double num = ConvertType.StrToDouble(tbNumValue.Text);
            if (num != Math.Floor(num))
            {
                return false;
            }

            return true;
        }

        private void btnSubscribeAll_Click(object sender, EventArgs e)
        {
            // Copies the queried maximum, or the row's maximum if the query has not updated it.
            // The value still goes through PurchaseDataValidate when OK is pressed.
            tbNumValue.Text = lbMaxPurchaseValue.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only during an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that creates every control and hooks up the Load and Click handlers. The
        /// placeholder texts "--" and "0" are replaced by AddData and SetTextInfo, and lbIntroduct
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IssurPurchaseApply));
            this.pnlContext = new Panel();
            this.btnSubscribeAll = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbIntroduct = new Label();
            this.tbNumValue = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbMaxPurchaseValue = new Label();
            this.lbIssueEndTimeValue = new Label();
            this.lbIssueStartTimeValue = new Label();
            this.lbChangeMinNumValue = new Label();
            this.lbPurchaseMaxNumValue = new Label();
            this.lbPurchaseMinNumValue = new Label();
            this.lbIssueNumValue = new Label();
            this.lbIssuePriceValue = new Label();
            this.lbCommodityNameValue = new Label();
            this.lbCommodityIDValue = new Label();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnOK = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbNum = new Label();
            this.lbMaxPurchase = new Label();
            this.lbIssueEndTime = new Label();
            this.lbIssueStartTime = new Label();
            this.lbChangeMinNum = new Label();
            this.lbPurchaseMaxNum = new Label();
            this.lbPurchaseMinNum = new Label();
            this.lbIssueNum = new Label();
            this.lbIssuePrice = new Label();
            this.lbCommodityName = new Label();
            this.lbCommodityID = new Label();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.btnSubscribeAll);
            this.pnlContext.Controls.Add(this.lbIntroduct);
            this.pnlContext.Controls.Add(this.tbNumValue);
            this.pnlContext.Controls.Add(this.lbMaxPurchaseValue);
            this.pnlContext.Controls.Add(this.lbIssueEndTimeValue);
            this.pnlContext.Controls.Add(this.lbIssueStartTimeValue);
            this.pnlContext.Controls.Add(this.lbChangeMinNumValue);
            this.pnlContext.Controls.Add(this.lbPurchaseMaxNumValue);
            this.pnlContext.Controls.Add(this.lbPurchaseMinNumValue);
            this.pnlContext.Controls.Add(this.lbIssueNumValue);
            this.pnlContext.Controls.Add(this.lbIssuePriceValue);
            this.pnlContext.Controls.Add(this.lbCommodityNameValue);
            this.pnlContext.Controls.Add(this.lbCommodityIDValue);
            this.pnlContext.Controls.Add(this.btnCancel);
            this.pnlContext.Controls.Add(this.btnOK);
            this.pnlContext.Controls.Add(this.lbNum);
            this.pnlContext.Controls.Add(this.lbMaxPurchase);
            this.pnlContext.Controls.Add(this.lbIssueEndTime);
            this.pnlContext.Controls.Add(this.lbIssueStartTime);
            this.pnlContext.Controls.Add(this.lbChangeMinNum);
            this.pnlContext.Controls.Add(this.lbPurchaseMaxNum);
            this.pnlContext.Controls.Add(this.lbPurchaseMinNum);
            this.pnlContext.Controls.Add(this.lbIssueNum);
            this.pnlContext.Controls.Add(this.lbIssuePrice);
            this.pnlContext.Controls.Add(this.lbCommodityName);
            this.pnlContext.Controls.Add(this.lbCommodityID);
            this.pnlContext.Dock = DockStyle.Bottom;
            this.pnlContext.Location = new Point(1, 26);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Padding = new Padding(5);
            this.pnlContext.Size = new Size(529, 466);
            this.pnlContext.TabIndex = 10;
            // 
            // btnSubscribeAll
            // 
            this.btnSubscribeAll.Angle = 0;
            this.btnSubscribeAll.BackgroundImage = ((Image)(resources.GetObject("btnSubscribeAll.BackgroundImage")));
            this.btnSubscribeAll.BackgroundImageLayout = ImageLayout.Center;
            this.btnSubscribeAll.BrushColorBottom = Color.Empty;
            this.btnSubscribeAll.BrushColorTop = Color.Blue;
            this.btnSubscribeAll.FilletBackColor = SystemColors.Control;
            this.btnSubscribeAll.FilletRadius = 2;
            this.btnSubscribeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.btnSubscribeAll.FlatAppearance.BorderSize = 0;
            this.btnSubscribeAll.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
            this.btnSubscribeAll.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
            this.btnSubscribeAll.FlatStyle = FlatStyle.Flat;
            this.btnSubscribeAll.ForeColor = Color.White;
            this.btnSubscribeAll.IsSpecialBackColor = false;
            this.btnSubscribeAll.Location = new Point(378, 339);
            this.btnSubscribeAll.Name = "btnSubscribeAll";
            this.btnSubscribeAll.Size = new Size(56, 19);
            this.btnSubscribeAll.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.btnSubscribeAll.TabIndex = 176;
            this.btnSubscribeAll.Text = "全部申购";
            this.btnSubscribeAll.UseVisualStyleBackColor = true;
            this.btnSubscribeAll.Click += new EventHandler(this.btnSubscribeAll_Click);
            // 
            // lbIntroduct
            // 
            this.lbIntroduct.AutoSize = true;
            this.lbIntroduct.ForeColor = Color.Red;
            this.lbIntroduct.Location = new Point(320, 312);
            this.lbIntroduct.Name = "lbIntroduct";
            this.lbIntroduct.Size = new Size(161, 12);
            this.lbIntroduct.TabIndex = 175;
            this.lbIntroduct.Text = "(参考可用资金及最大申购量)";
            this.lbIntroduct.Visible = false;
            // 
            // tbNumValue
            // 
            this.tbNumValue.BorderColor = Color.LightGray;
            this.tbNumValue.BorderStyle = BorderStyle.FixedSingle;
            this.tbNumValue.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Int;
            this.tbNumValue.Location = new Point(265, 342);
            this.tbNumValue.Name = "tbNumValue";
            this.tbNumValue.Size = new Size(98, 21);
            this.tbNumValue.TabIndex = 174;
            // 
            // lbMaxPurchaseValue
            // 
            this.lbMaxPurchaseValue.AutoSize = true;
            this.lbMaxPurchaseValue.Location = new Point(262, 313);
            this.lbMaxPurchaseValue.Name = "lbMaxPurchaseValue";
            this.lbMaxPurchaseValue.Size = new Size(11, 12);
            this.lbMaxPurchaseValue.TabIndex = 172;
            this.lbMaxPurchaseValue.Text = "0";
            // 
            // lbIssueEndTimeValue
            // 
            this.lbIssueEndTimeValue.AutoSize = true;
            this.lbIssueEndTimeValue.Location = new Point(262, 266);
            this.lbIssueEndTimeValue.Name = "lbIssueEndTimeValue";
            this.lbIssueEndTimeValue.Size = new Size(17, 12);
            this.lbIssueEndTimeValue.TabIndex = 166;
            this.lbIssueEndTimeValue.Text = "--";
            // 
            // lbIssueStartTimeValue
            // 
            this.lbIssueStartTimeValue.AutoSize = true;
            this.lbIssueStartTimeValue.Location = new Point(262, 236);
            this.lbIssueStartTimeValue.Name = "lbIssueStartTimeValue";
            this.lbIssueStartTimeValue.Size = new Size(17, 12);
            this.lbIssueStartTimeValue.TabIndex = 170;
            this.lbIssueStartTimeValue.Text = "--";
            // 
            // lbChangeMinNumValue
            // 
            this.lbChangeMinNumValue.AutoSize = true;
            this.lbChangeMinNumValue.Location = new Point(262, 204);
            this.lbChangeMinNumValue.Name = "lbChangeMinNumValue";
            this.lbChangeMinNumValue.Size = new Size(11, 12);
            this.lbChangeMinNumValue.TabIndex = 168;
            this.lbChangeMinNumValue.Text = "0";
            // 
            // lbPurchaseMaxNumValue
            // 
            this.lbPurchaseMaxNumValue.AutoSize = true;
            this.lbPurchaseMaxNumValue.Location = new Point(262, 174);
            this.lbPurchaseMaxNumValue.Name = "lbPurchaseMaxNumValue";
            this.lbPurchaseMaxNumValue.Size = new Size(11, 12);
            this.lbPurchaseMaxNumValue.TabIndex = 157;
            this.lbPurchaseMaxNumValue.Text = "0";
            // 
            // lbPurchaseMinNumValue
            // 
            this.lbPurchaseMinNumValue.AutoSize = true;
            this.lbPurchaseMinNumValue.Location = new Point(262, 142);
            this.lbPurchaseMinNumValue.Name = "lbPurchaseMinNumValue";
            this.lbPurchaseMinNumValue.Size = new Size(11, 12);
            this.lbPurchaseMinNumValue.TabIndex = 153;
            this.lbPurchaseMinNumValue.Text = "0";
            // 
            // lbIssueNumValue
            // 
            this.lbIssueNumValue.AutoSize = true;
            this.lbIssueNumValue.Location = new Point(262, 112);
            this.lbIssueNumValue.Name = "lbIssueNumValue";
            this.lbIssueNumValue.Size = new Size(11, 12);
            this.lbIssueNumValue.TabIndex = 155;
            this.lbIssueNumValue.Text = "0";
            // 
            // lbIssuePriceValue
            // 
            this.lbIssuePriceValue.AutoSize = true;
            this.lbIssuePriceValue.Location = new Point(262, 80);
            this.lbIssuePriceValue.Name = "lbIssuePriceValue";
            this.lbIssuePriceValue.Size = new Size(29, 12);
            this.lbIssuePriceValue.TabIndex = 163;
            this.lbIssuePriceValue.Text = "0.00";
            // 
            // lbCommodityNameValue
            // 
            this.lbCommodityNameValue.AutoSize = true;
            this.lbCommodityNameValue.Location = new Point(262, 52);
            this.lbCommodityNameValue.Name = "lbCommodityNameValue";
            this.lbCommodityNameValue.Size = new Size(17, 12);
            this.lbCommodityNameValue.TabIndex = 160;
            this.lbCommodityNameValue.Text = "--";
            // 
            // lbCommodityIDValue
            // 
            this.lbCommodityIDValue.AutoSize = true;
            this.lbCommodityIDValue.Location = new Point(262, 24);
            this.lbCommodityIDValue.Name = "lbCommodityIDValue";
            this.lbCommodityIDValue.Size = new Size(17, 12);
            this.lbCommodityIDValue.TabIndex = 161;
            this.lbCommodityIDValue.Text = "--";
            // 
            // btnCancel
            // 
            this.btnCancel.Angle = 0;
            this.btnCancel.BackColor = SystemColors.AppWorkspace;
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Center;
            this.btnCancel.BrushColorBottom = Color.Empty;
            this.btnCancel.BrushColorTop = Color.Blue;
            this.btnCancel.FilletBackColor = SystemColors.Control;
            this.btnCancel.FilletRadius = 0;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new Point(262, 399);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(56, 19);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.btnCancel.TabIndex = 177;
            this.btnCancel.Text = "关 闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Angle = 0;
            this.btnOK.BackColor = SystemColors.AppWorkspace;
            this.btnOK.BackgroundImage = ((Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = ImageLayout.Center;
            this.btnOK.BrushColorBottom = Color.Empty;
            this.btnOK.BrushColorTop = Color.Blue;
            this.btnOK.FilletBackColor = SystemColors.Control;
            this.btnOK.FilletRadius = 0;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.IsSpecialBackColor = false;
            this.btnOK.Location = new Point(176, 399);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(56, 19);
            this.btnOK.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.btnOK.TabIndex = 178;
            this.btnOK.Text = "提 交";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.Location = new Point(188, 343);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new Size(53, 12);
            this.lbNum.TabIndex = 173;
            this.lbNum.Text = "申购数量";
            // 
            // lbMaxPurchase
            // 
            this.lbMaxPurchase.AutoSize = true;
            this.lbMaxPurchase.Location = new Point(164, 313);
            this.lbMaxPurchase.Name = "lbMaxPurchase";
            this.lbMaxPurchase.Size = new Size(89, 12);
            this.lbMaxPurchase.TabIndex = 171;
            this.lbMaxPurchase.Text = "最大可申购量：";
            // 
            // lbIssueEndTime
            // 
            this.lbIssueEndTime.AutoSize = true;
            this.lbIssueEndTime.Location = new Point(164, 266);
            this.lbIssueEndTime.Name = "lbIssueEndTime";
            this.lbIssueEndTime.Size = new Size(89, 12);
            this.lbIssueEndTime.TabIndex = 167;
            this.lbIssueEndTime.Text = "发行结束时间：";
            // 
            // lbIssueStartTime
            // 
            this.lbIssueStartTime.AutoSize = true;
            this.lbIssueStartTime.Location = new Point(164, 236);
            this.lbIssueStartTime.Name = "lbIssueStartTime";
            this.lbIssueStartTime.Size = new Size(89, 12);
            this.lbIssueStartTime.TabIndex = 165;
            this.lbIssueStartTime.Text = "发行开始时间：";
            // 
            // lbChangeMinNum
            // 
            this.lbChangeMinNum.AutoSize = true;
            this.lbChangeMinNum.Location = new Point(176, 204);
            this.lbChangeMinNum.Name = "lbChangeMinNum";
            this.lbChangeMinNum.Size = new Size(77, 12);
            this.lbChangeMinNum.TabIndex = 169;
            this.lbChangeMinNum.Text = "最小变动量：";
            // 
            // lbPurchaseMaxNum
            // 
            this.lbPurchaseMaxNum.AutoSize = true;
            this.lbPurchaseMaxNum.Location = new Point(176, 174);
            this.lbPurchaseMaxNum.Name = "lbPurchaseMaxNum";
            this.lbPurchaseMaxNum.Size = new Size(77, 12);
            this.lbPurchaseMaxNum.TabIndex = 156;
            this.lbPurchaseMaxNum.Text = "最大申购量：";
            // 
            // lbPurchaseMinNum
            // 
            this.lbPurchaseMinNum.AutoSize = true;
            this.lbPurchaseMinNum.Location = new Point(176, 142);
            this.lbPurchaseMinNum.Name = "lbPurchaseMinNum";
            this.lbPurchaseMinNum.Size = new Size(77, 12);
            this.lbPurchaseMinNum.TabIndex = 158;
            this.lbPurchaseMinNum.Text = "最小申购量：";
            // 
            // lbIssueNum
            // 
            this.lbIssueNum.AutoSize = true;
            this.lbIssueNum.Location = new Point(188, 112);
            this.lbIssueNum.Name = "lbIssueNum";
            this.lbIssueNum.Size = new Size(65, 12);
            this.lbIssueNum.TabIndex = 154;
            this.lbIssueNum.Text = "发行数量：";
            // 
            // lbIssuePrice
            // 
            this.lbIssuePrice.AutoSize = true;
            this.lbIssuePrice.Location = new Point(192, 79);
            this.lbIssuePrice.Name = "lbIssuePrice";
            this.lbIssuePrice.Size = new Size(53, 12);
            this.lbIssuePrice.TabIndex = 162;
            this.lbIssuePrice.Text = "发行价：";
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new Point(188, 52);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new Size(65, 12);
            this.lbCommodityName.TabIndex = 164;
            this.lbCommodityName.Text = "商品名称：";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new Point(188, 24);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new Size(65, 12);
            this.lbCommodityID.TabIndex = 159;
            this.lbCommodityID.Text = "商品代码：";
            // 
            // IssurPurchaseApply
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(531, 493);
            this.Controls.Add(this.pnlContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "IssurPurchaseApply";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品申购";
            this.Load += new EventHandler(this.IssurPurchaseApply_Load);
            this.Controls.SetChildIndex(this.pnlContext, 0);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.ResumeLayout(false);
        }
    }   
}

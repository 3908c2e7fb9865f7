/*
 * Provides a screen for applying for, confirming and revoking transfers of goods, with a grid of
 * existing transfer applications beside an entry panel. It is fed by two data paths: FillData2
 * receives the list of transferable goods and fills two paired combo boxes plus a table of maximum
 * piece counts, while FillData turns the list of applications into a DataTable bound to the grid.
 * Each service call is asynchronous; its callback runs the matching result handler through the
 * main form's synchronization context, and that handler shows a message and requests fresh data.
 * The tipContent and transferID fields are set when a grid cell is clicked and read later, when
 * the fund-information reply for a confirm arrives.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IssueService;
using IssueService.VO;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
using SYSCommon;
using SYSCommon.Library;
using System.Threading;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using IssueService.Service.IssueOperateService;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO.IssueOperateVO;
using IssueService.Service;

namespace IssueTradeView.IssueOperateControl
{
    public partial class IssueTransferQuery : IssueDataQueryAbstract
    {
        /// <summary>
        /// 过户确认service
        /// </summary>
        IssueTransferSureService issueTransferSureService;

        /// <summary>
        /// 撤销过户申请service
        /// </summary>
        IssueTransferRevokeService issueTransferRevokeService;

        /// <summary>
        /// 过户服务数据结果集
        /// </summary>
        List<IssueEnableTransferQueryResultCollectionVO> resultList;

        /// <summary>
        /// 最大过户件数
        /// </summary>
        long maxNum=0;
        
        /// <summary>
        /// A new instance is created in btnRegister_Click for each submitted application.
        /// </summary>
        IssueTransferApplyService issueTransferApplyService;

        /// <summary>
        /// A new instance is created for each confirm click in the grid, to fetch the fees shown
        /// before the final confirmation.
        /// </summary>
        IssueTransferFundApplyService issueTransferFundApplyService;

        /// <summary>
        /// 点击的过户申请ID
        /// </summary>
        string transferID = string.Empty;

        /// <summary>
        /// 点击按钮操作提示信息
        /// </summary>
        string tipContent = string.Empty;

        /// <summary>
        /// 记录商品对应的过户件数
        /// </summary>
        Dictionary<string,long> dicTransferQty=new Dictionary<string,long>();

        /// <summary>
        /// 同步锁
        /// </summary>
        object lockObj = new object();


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainForm"></param>
        public IssueTransferQuery(IssueTrade mainForm)
        {
            // The designer controls must exist before anything below touches them. The base-class
            // fields issueTrade, currentDgv and nodeName are set before the column setup, and
            // InitColumnInfo is passed the ini file name together with nodeName.
            InitializeComponent();
            issueTrade = mainForm;
            currentDgv = dgvTransferQuery;
            nodeName = "IssueTransferQuery";
            // Replaces the designer's background resource for the entry panel with the image from
            // ResourceFields.
            pnlTransferApply.BackgroundImage = Library.ResourceFields.OrderRim;
            SetColor();
            SetFont();
            InitColumnInfo("IssueTransferQuery.ini", nodeName);
            IssueTradeView.Handle.DataGridViewCommon.SetDgvStyle(dgvTransferQuery);
            SetControlStyle();
            SetTextInfo();

        }

        /// <summary>
        /// 设置文本内容
        /// </summary>
        private void SetTextInfo()
        {
            // Every caption comes from the shared resource manager by key. The search button uses
            // the "BtnRefresh" key and both reset buttons share the "BtnReset" key, so they always
            // show the same text.
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            lbAcceptID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbAcceptID");
            lbTransferQuantity.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbTransferQuantity");
            lbTransferQty.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbTransferQty");
            lbMaxTransfer.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbMaxTransfer");
            lbTransfer.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbTransfer");
            btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
            btnQueryReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
            btnRegister.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRegister");
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        private void SetFont()
        {
            // The title label and both combo boxes use FirmFont; every other control inherits
            // QueryFont through this.Font.
            lbTransfer.Font = Library.FormStyleConfig.FirmFont;
            this.Font = Library.FormStyleConfig.QueryFont;
            // The chained assignment gives both combo boxes the same font object.
            cbCommodityId.Font = cboCommodityNameValue.Font = Library.FormStyleConfig.FirmFont;
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        protected override void SetControlStyle()
        {
            // Sizes come from controlStyleDic under this control's Name and are scaled
            // horizontally by queryFontScaleX. The entry panel width uses the same scale, but
            // lbSplit keeps its configured width unscaled.
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            pnlTransferApply.Width = (int)(FormStyleConfig.controlStyleDic[this.Name][this.Name].Width * FormStyleConfig.queryFontScaleX);
            lbSplit.Width = FormStyleConfig.controlStyleDic[this.Name]["lbSplit"].Width;
            // Each red asterisk and its input keep their X position and are moved vertically by
            // CalculateY to line up with their caption label, whose own position is not changed
            // here.
            lbCommodityIDTip.Location = new System.Drawing.Point(lbCommodityIDTip.Location.X, FormStyleConfig.CalculateY(lbCommdoityId, lbCommodityIDTip.Height));
            cbCommodityId.Location = new System.Drawing.Point(cbCommodityId.Location.X, FormStyleConfig.CalculateY(lbCommdoityId, cbCommodityId.Height));
            lbCommodityNameTip.Location = new System.Drawing.Point(lbCommodityNameTip.Location.X, FormStyleConfig.CalculateY(lbCommodityNameValue,lbCommodityNameTip.Height));
            cboCommodityNameValue.Location = new System.Drawing.Point(cboCommodityNameValue.Location.X, FormStyleConfig.CalculateY(lbCommodityNameValue,cboCommodityNameValue.Height));
            lbTransferQuantityTip.Location = new System.Drawing.Point(lbTransferQuantityTip.Location.X, FormStyleConfig.CalculateY(lbTransferQuantity, lbTransferQuantityTip.Height));
            tbTransferCount.Location = new System.Drawing.Point(tbTransferCount.Location.X, FormStyleConfig.CalculateY(lbTransferQuantity, tbTransferCount.Height));
            lbAcceptIDTip.Location = new System.Drawing.Point(lbAcceptIDTip.Location.X, FormStyleConfig.CalculateY(lbAcceptID, lbAcceptIDTip.Height));
            tbAcceptID.Location = new System.Drawing.Point(tbAcceptID.Location.X, FormStyleConfig.CalculateY(lbAcceptID, tbAcceptID.Height));

            // The filter row is centred inside pnlFilter with integer division; for a 40-pixel
            // panel and a 17-pixel label the top is 20 - 8 = 12. Each line after this one aligns a
            // control to the one placed just before it, so reordering these lines changes the
            // result.
            lbCommodityID.Location = new System.Drawing.Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            lbCommodityName.Location = new System.Drawing.Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            tbCommodityID.Location = new System.Drawing.Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            tbCommodityName.Location = new System.Drawing.Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));
            btnSearch.Location = new System.Drawing.Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            btnQueryReset.Location = new System.Drawing.Point(btnQueryReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnQueryReset.Height));

        }

        /// <summary>
        /// 设置色彩
        /// </summary>
        protected override void SetColor()
        {
            // All colours come from SysColors, so the control follows the current skin palette
            // rather than the designer values.
            this.BackColor = SysColors.IssueDgvBackColor;
            this.ForeColor = SysColors.ForeColor;
            lbSplit.BackColor = SysColors.BackColor;

            lbTransfer.BackColor = SysColors.TabHeaderBackColor;
            lbTransfer.ForeColor = SysColors.TabHeaderForeColor;
            //输入框配置
            ControlColorSet.SetColor(tbAcceptID);
            // Both commodity combo boxes get the same input colouring as the text boxes.
            ControlColorSet.SetColor(cbCommodityId);
            ControlColorSet.SetColor(cboCommodityNameValue);
            ControlColorSet.SetColor(tbTransferCount);
            // The four asterisks mark the required fields of the entry panel.
            lbAcceptIDTip.ForeColor = SysColors.RequiredColor;
            lbCommodityIDTip.ForeColor = SysColors.RequiredColor;
            lbTransferQuantityTip.ForeColor = SysColors.RequiredColor;
            lbCommodityNameTip.ForeColor = SysColors.RequiredColor;
            

            //添加配置
            btnRegister.ForeColor = SysColors.ButtonForeColor;
            // The MouseDown colour equals the normal background, so pressing the button shows no
            // colour change, only the hover colour differs.
            btnRegister.BackColor = SysColors.SelectButtonBackColor;

            btnRegister.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnRegister.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;

            //刷新配置
            btnReset.ForeColor = SysColors.ButtonForeColor;
            // The entry reset button uses the refresh palette, setting it apart from the apply
            // button.
            btnReset.BackColor = SysColors.RefreshButtonBackColor;

            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;

            //输入框
            ControlColorSet.SetColor(tbCommodityID);
            ControlColorSet.SetColor(tbCommodityName);

            //查询
            btnSearch.ForeColor = SysColors.ButtonForeColor;
            // The search button shares the apply button's palette.
            btnSearch.BackColor = SysColors.SelectButtonBackColor;

            btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;

            //刷新配置
            btnQueryReset.BackColor = SysColors.RefreshButtonBackColor;

            // Unlike btnReset, the text colour is not set here, so the filter reset button keeps
            // the white text from the designer.
            btnQueryReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnQueryReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;

        }

        /// <summary>
        /// 过户申请查询
        /// </summary>
        /// <param name="o"></param>
        internal override void FillData2(object o)
        {
            // Both combo boxes are rebuilt with a placeholder at index 0, so index i above zero
            // means the same commodity in both lists. dicTransferQty is cleared first because Add
            // throws on a key already present; a CommodityID repeated within one list throws the
            // same way.
            cbCommodityId.Items.Clear();
            cbCommodityId.Items.Add(@"请选择");
            cboCommodityNameValue.Items.Clear();
            cboCommodityNameValue.Items.Add(@"请选择");
            dicTransferQty.Clear();
            // The list is kept in the field resultList, which
            // cbCommodityIDValue_SelectedIndexChanged reads. The as cast returns the same list
            // object, so the sort below reorders the caller's list.
            resultList = o as List<IssueEnableTransferQueryResultCollectionVO>;
            // With nothing transferable, only the placeholders remain and are selected, which
            // through the SelectedIndexChanged handlers clears the entry fields.
            if (resultList == null || resultList.Count == 0)
            {
                cbCommodityId.SelectedIndex = 0;
                cboCommodityNameValue.SelectedIndex = 0;
                return;
            }
            //排序
            resultList.Sort((DESC, ESC) => { return DESC.CommodityID.CompareTo(ESC.CommodityID); });
            long conversionQty;
            foreach (IssueEnableTransferQueryResultCollectionVO item in resultList)
            {
                // Null entries are skipped in both lists together, so the shared indexes stay
                // aligned.
                if (item != null)
                {
                    // An ID item is always matched by exactly one name item, from either branch
                    // below, which is what keeps the two combo boxes index-paired.
                    cbCommodityId.Items.Add(item.CommodityID);
                    //件数转数量
                    conversionQty = 0;
                    // The transferable amount is stored in pieces: TransferQty is divided by the
                    // commodity's ConversionQty with integer division. For example, 1050 with a
                    // ConversionQty of 100 gives 10 pieces; the remaining 50 cannot be offered.
                    if (CommodityCollectionHandle.GetCommodityCollection()!=null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(item.CommodityID.ToString()))
                    {
                        conversionQty = CommodityCollectionHandle.GetCommodityCollection()[item.CommodityID.ToString()].ConversionQty;
                        dicTransferQty.Add(item.CommodityID, item.TransferQty / conversionQty);
                        cboCommodityNameValue.Items.Add(CommodityCollectionHandle.GetCommodityCollection()[item.CommodityID.ToString()].CommodityName);
                    }
                    else
                    {
                        // A commodity missing from the collection is logged, offered with a
                        // maximum of 0 pieces and shown with an empty name, so ValidateData will
                        // reject any positive count for it.
                        IssueMemoryData.GetInstance().IssueLogger.Error("商品件数和数量的转换单位为0");
                        dicTransferQty.Add(item.CommodityID, 0);
                        cboCommodityNameValue.Items.Add("");
                    }
                }
            }
            // After Items.Clear the selection is -1, so setting 0 raises SelectedIndexChanged and
            // the ID handler resets the entry fields and maxNum.
            cbCommodityId.SelectedIndex = 0;
            cboCommodityNameValue.SelectedIndex = 0;
        }

        /// <summary>
        /// 商品代码变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCommodityIDValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder and -1 means no selection; both fall through to the else
            // branch. For a real commodity the name combo is moved to the same index, and its
            // handler sets the ID combo back to that same index, keeping the pair in step.
            if (cbCommodityId.SelectedIndex > 0 && resultList.Count >= cbCommodityId.SelectedIndex - 1)
            {
                cboCommodityNameValue.SelectedIndex = cbCommodityId.SelectedIndex;
                // An ID with no entry in dicTransferQty gets a maximum of 0, which makes
                // ValidateData refuse any count.
                if (!dicTransferQty.ContainsKey(cbCommodityId.Text))
                {
                    lbMaxTransferValue.Text = "0";
                    maxNum = 0;
                    return;
                }
                // maxNum is parsed back from the label it was just written to, so the value the
                // user sees and the limit ValidateData checks are the same number.
                lbMaxTransferValue.Text = dicTransferQty[cbCommodityId.Text].ToString();
                maxNum = UtilCommon.ConvertType.StrToLong(lbMaxTransferValue.Text);
                
            }
            else
            {
                // Choosing the placeholder clears the whole entry panel, including the acceptor
                // and count fields, not only the commodity pair.
                cbCommodityId.SelectedIndex = 0;
                cboCommodityNameValue.SelectedIndex = 0;
                tbAcceptID.Text = string.Empty;
                tbTransferCount.Text = string.Empty;
                lbMaxTransferValue.Text = @"0";
                lbTransferQtyValue.Text = @"0";
                maxNum = 0;
            }
        }
        
        /// <summary>
        /// 商品名称变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCommodityNameValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name combo only mirrors its index to the ID combo; all limit lookup and clearing
            // happen in the ID combo's handler that this assignment triggers.
            if (cboCommodityNameValue.SelectedIndex > 0 )
            {
                cbCommodityId.SelectedIndex = cboCommodityNameValue.SelectedIndex;
            }
            else
            {
                cbCommodityId.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 件数变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbTransferCount_TextChanged(object sender, EventArgs e)
        {
            //件数改变时重新计算数量
            try
            {
                // An empty count shows a quantity of 0 without any lookup.
                if (string.IsNullOrEmpty(tbTransferCount.Text))
                {
                    lbTransferQtyValue.Text = @"0";
                    return;
                }
                // The quantity is pieces times ConversionQty, e.g. 3 pieces at 100 shows 300. With
                // the placeholder selected, its text is not a commodity key, so the label is left
                // unchanged.
                if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(cbCommodityId.SelectedItem.ToString()))
                {
                    long conversionQty = CommodityCollectionHandle.GetCommodityCollection()[cbCommodityId.SelectedItem.ToString()].ConversionQty;
                    lbTransferQtyValue.Text = (conversionQty * UtilCommon.ConvertType.StrToLong(tbTransferCount.Text)).ToString();
                }
            }
            catch(Exception ex)
            {
                // Any exception in the lookup or conversion, such as SelectedItem being null on an
                // empty combo box, shows 0 and is logged instead of escaping the event.
                lbTransferQtyValue.Text = @"0";
                IssueMemoryData.GetInstance().IssueLogger.Error("过户件数转换过户数量出错！" + ex.Message);
            }
            
            
        }

        /// <summary>
        /// 过户申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless every check in ValidateData passes; the confirmation dialog
            // shows the converted quantity from the label, not the typed piece count.
            if (ValidateData())
            {
                // This local variable hides the field of the same name, so the field used by the
                // grid's confirm and revoke flow is not changed here.
                string tipContent = string.Format("商品代码：{0}\r\n过户数量：{1}\r\n受让方代码：{2}\r\n您确定要提交吗？", cbCommodityId.Text.ToString(), lbTransferQtyValue.Text, tbAcceptID.Text);
                if (DialogResult.OK == OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(tipContent, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,Library.ResourceFields.IconLabel))
                {
                    // TransferQty in the request is the piece count text from tbTransferCount; the
                    // converted quantity is only displayed.
                    issueTransferApplyService = new IssueTransferApplyService();
                    IssueTransferApplyConditionVO condition = new IssueTransferApplyConditionVO();
                    condition.AcceptBelongerID = tbAcceptID.Text;
                    condition.CommodityID = cbCommodityId.Text;
                    condition.TransferQty = tbTransferCount.Text;
                    
                    // The service invokes IssueTransferApplyCallback with the response object when
                    // the request finishes.
                    WaitCallback callback = new WaitCallback(IssueTransferApplyCallback);
                    issueTransferApplyService.IssueTransferApplyByAsync(condition, callback);
                }
            }
        }

        /// <summary>
        /// 过户申请回调
        /// </summary>
        /// <param name="o"></param>
        private void IssueTransferApplyCallback(object o)
        {
            try
            {
                // Send runs GetIssueTransferApply on the main form's synchronization context and
                // blocks this callback until it returns, so message boxes and control changes run
                // there. Any exception that propagates back through Send is logged and not
                // rethrown.
                SendOrPostCallback callback = new SendOrPostCallback(GetIssueTransferApply);
                issueTrade.synchronizationContest.Send(callback, o);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户申请回调出错： " + ex.Message);
            }
        }
        /// <summary>
        /// 提交过户申请
        /// </summary>
        /// <param name="o"></param>
        private void GetIssueTransferApply(object o)
        {
            // A missing response or Result is reported as a generic failure; a negative RetCode
            // shows the server's own message; any other code counts as success.
            IssueTransferApplyResponseVO response = o as IssueTransferApplyResponseVO;
            if (response == null || response.Result == null)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户申请失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
            }
            else
            {
                if (response.Result.RetCode < 0)
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(response.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                }
                else
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户申请成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,Library.ResourceFields.IconLabel);
                    //清空数据
                    maxNum = 0;
                    cbCommodityId.SelectedIndex = 0;
                    cboCommodityNameValue.SelectedIndex = 0;
                    tbAcceptID.Text = string.Empty;
                    lbTransferQtyValue.Text = @"0";
                    tbTransferCount.Text = string.Empty;
                    lbMaxTransferValue.Text = @"0";
                    // Other query windows are reached by name through the main form: their
                    // LastFreshTime is reset to DateTime.MinValue or isTryDataQuery is set.
                    // DataQuery on this window re-requests both the application list and the
                    // transferable list.
                    issueTrade.dataOperatorQueryWindows["IssueTransferQuery"].LastFreshTime = DateTime.MinValue;
                    issueTrade.dataOrderQueryWindows["HoldSum"].isTryDataQuery = true;
                    issueTrade.dataOrderQueryWindows["HoldDetail"].isTryDataQuery = true;
                    issueTrade.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
                    issueTrade.dataOperatorQueryWindows["IssueTransferQuery"].DataQuery();
                }
            }
        }
        
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // Checks run in order and the first failure shows its message and returns false. The
            // acceptor code must be 1 to 32 ASCII letters or digits: "AB12" passes, while "AB-12"
            // or a 33-character code is rejected.
            Regex regex = new Regex("^[A-Za-z0-9]+$");
            // Catches both the placeholder at 0 and no selection at -1.
            if (cbCommodityId.SelectedIndex <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("必须选择过户商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                return false;
            }
            if (string.IsNullOrEmpty(tbAcceptID.Text))
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("受让方代码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                return false;
            }
            if (tbAcceptID.Text.Length > 32 || !regex.IsMatch(tbAcceptID.Text))
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("受让方代码不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                return false;
            }
            // The count must be positive and at most maxNum; with maxNum 10, a count of 12 is
            // refused. When no commodity is selected, maxNum is 0, so every count fails here.
            if (UtilCommon.ConvertType.StrToLong(tbTransferCount.Text) <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户件数必须大于0", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                return false;
            }
            if (UtilCommon.ConvertType.StrToLong(tbTransferCount.Text) > maxNum)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户件数不能大于最大过户件数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Setting the ID combo to the placeholder also triggers its handler's clearing branch;
            // the explicit assignments after it clear the fields even when the index was already 0
            // and no event fires.
            cbCommodityId.SelectedIndex = 0;
            cboCommodityNameValue.SelectedIndex = 0;
            tbAcceptID.Text = string.Empty;
            tbTransferCount.Text = string.Empty;
            lbMaxTransferValue.Text = @"0";
            lbTransferQtyValue.Text = @"0";
            maxNum = 0;
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        internal override void FillData(object o)
        {
            // This local list hides the resultList field, which holds the transferable goods and
            // is not replaced here. CreateSql runs first so the current filter text is applied
            // when the new table is bound with the TransferApplyID key column.
            List<IssueTransferQueryResultCollectionVO> resultList = o as List<IssueTransferQueryResultCollectionVO>;
            //查询条件
            CreateSql();
            dataTable = GetIssueDeliveryData(resultList);
            BindingData("TransferApplyID");
        }
        /// <summary>
        /// 转换过户数据表
        /// </summary>
        /// <param name="resultList"></param>
        /// <returns></returns>
        private DataTable GetIssueDeliveryData(List<IssueTransferQueryResultCollectionVO> resultList)
        {
            // 构造表
            DataTable dtTransfer = new DataTable("Transfer");
            // CreateDataTable defines the configured columns; each value below is written only if
            // its column exists, so columns removed from the configuration are skipped. Any
            // exception is logged and the rows built so far are returned.
            try
            {
                CreateDataTable(dtTransfer);
                if (resultList == null || resultList.Count == 0)
                {
                    return dtTransfer;
                }
                DataRow drTransfer;
                foreach (IssueTransferQueryResultCollectionVO vo in resultList)
                {
                    drTransfer = dtTransfer.NewRow();
                    if (dtTransfer.Columns.Contains("TransferApplyID"))
                    {
                        drTransfer["TransferApplyID"] = vo.TransferApplyID;
                    }
                    if (dtTransfer.Columns.Contains("CommodityID"))
                    {
                        drTransfer["CommodityID"] = vo.CommodityID;
                    }
                    if (dtTransfer.Columns.Contains("CommodityName"))
                    {
                        // A commodity missing from the collection is shown with the name "--".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(vo.CommodityID))
                        {
                            drTransfer["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[vo.CommodityID].CommodityName;
                        }
                        else
                        {
                            drTransfer["CommodityName"] = "--";
                        }
                    }
                    // TransferQuantity is filled from Quantity and TransferQty from ApplyQty.
                    // AddTotalRows sums TransferQuantity, while the confirm click sends
                    // TransferQty to the fund service.
                    if (dtTransfer.Columns.Contains("TransferQuantity"))
                    {
                        drTransfer["TransferQuantity"] = vo.Quantity;
                    }
                    if (dtTransfer.Columns.Contains("TransferQty"))
                    {
                        drTransfer["TransferQty"] = vo.ApplyQty;
                    }
                    if (dtTransfer.Columns.Contains("Unit"))
                    {
                        drTransfer["Unit"] = vo.Unit;
                    }
                    if (dtTransfer.Columns.Contains("Status"))
                    {
                        // Status holds display text looked up by status code, and the grid
                        // handlers detect a pending application by comparing this text with
                        // TransferStatus[0].
                        drTransfer["Status"] = Library.ResourceFields.TransferStatus[vo.Status];
                    }
                    if (dtTransfer.Columns.Contains("AcceptID"))
                    {
                        drTransfer["AcceptID"] = vo.AcceptID;
                    }
                    if (dtTransfer.Columns.Contains("TransferFee"))
                    {
                        drTransfer["TransferFee"] = vo.TransferFee;
                    }
                    if (dtTransfer.Columns.Contains("InsuranceFee"))
                    {
                        drTransfer["InsuranceFee"] = vo.InsuranceFee;
                    }
                    if (dtTransfer.Columns.Contains("StorageFee"))
                    {
                        drTransfer["StorageFee"] = vo.StorageFee;
                    }
                    if (dtTransfer.Columns.Contains("TrusteeFee"))
                    {
                        drTransfer["TrusteeFee"] = vo.TrusteeFee;
                    }
                    if (dtTransfer.Columns.Contains("CreateTime"))
                    {
                        drTransfer["CreateTime"] = vo.CreateTime;
                    }
                    if (dtTransfer.Columns.Contains("UpdateTime"))
                    {
                        drTransfer["UpdateTime"] = vo.UpdateTime;
                    }
                    if (dtTransfer.Columns.Contains("Operate"))
                    {
                        // Status is passed for both parameters; only the status argument is read.
                        SetOperatorIamge(drTransfer, vo.Status, vo.Status);
                    }

                    dtTransfer.Rows.Add(drTransfer);
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户数据表生成datatable出错：" + ex.Message);
            }
            return dtTransfer;
        }
        /// <summary>
        /// 设置操作列的显示图片
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="isChooseNo">isChooseNo</param>
        /// <param name="status">status</param>
        private void SetOperatorIamge(DataRow row, short status, short isChooseNo)
        {
            // Only status 0 gets the confirm/revoke image, whose cell the click handler splits
            // into a left half for confirm and a right half for revoke. Both images are loaded
            // from files under the skin folder for every row.
            switch (status)
            {
                case 0://申请中
                    row[@"Operate"] = Library.FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/SureRevoke.png"));
                    break;
                default:
                    row[@"Operate"] = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png");
                    break;
            }
        }
        /// <summary>
        /// 添加合计行
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="dgv"></param>
        protected override void AddTotalRows(DataView dataView, DataGridView dgv)
        {
            // A view with no rows, or with a single row, gets no total row.
            if (dataView == null)
            {
                return;
            }
            if (dataView.Count <= 1)
            {
                return;
            }
            try
            {
                // 删除合计行
                if (dataView[dataView.Count - 1].Row[@"CommodityID"].ToString() == Library.ResourceFields.Totalize)
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }
                // 如果行数大于1 则添加合计行
                if (dataView.Count > 1)
                {
                    long transQty = 0;
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // The cast requires TransferQuantity to hold a long; any other type
                        // throws, and the catch below logs it.
                        transQty += (long)dataView[i].Row["TransferQuantity"];
                    }

                    // 添加新行
                    DataRowView drvNew = dataView.AddNew();
                    drvNew[@"CommodityID"] = Library.ResourceFields.Totalize;
                    // Count already includes the new row, hence the minus one: data quantities 5,
                    // 7 and 8 give a total of 20 and the text "共3条".
                    drvNew["CommodityName"] = @"共" + (dataView.Count - 1) + "条";
                    drvNew[@"TransferQuantity"] = transQty;
                    drvNew[@"Operate"] = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png");
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户商品添加合计行出错：" + ex.Message);
            }

        }
        /// <summary>
        /// 查询数据
        /// </summary>
        internal override void DataQuery()
        {
            // Requests both feeds: the application list, delivered to FillData, and the
            // transferable list, delivered to FillData2.
            issueTrade.queryData.IssueTransferQuery();
            issueTrade.queryData.IssueEnableTransferQuery();
        }

        /// <summary>
        /// 计算鼠标点击的单元格的位置,根据位置判断执行的服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTransferQuery_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In the shown code only this handler takes lockObj.
            lock (lockObj)
            {
                // Header cells have negative indexes and are ignored; the operate column is taken
                // to be the last grid column.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgvTransferQuery.Columns.Count - 1)//鼠标在操作列处
                    {
                        DataView dataView = dgvTransferQuery.DataSource as DataView;
                        // tipContent and transferID are set on every click in the operate column,
                        // even for rows that are not pending. GetIssueTransferFund reads both when
                        // the fund reply arrives, so they hold whatever the latest click set.
                        tipContent = string.Format("过户申请编号：{0}\r\n商品代码：{1}\r\n过户数量：{2}", dataView[e.RowIndex].Row["TransferApplyID"].ToString(), dataView[e.RowIndex].Row["CommodityID"].ToString(), dataView[e.RowIndex].Row["TransferQuantity"].ToString());
                        transferID = dataView[e.RowIndex].Row["TransferApplyID"].ToString();
                        //过户状态为申请中
                        if (dataView[e.RowIndex].Row["Status"].ToString() == Library.ResourceFields.TransferStatus[0])
                        {
                            // e.X is measured from the cell's left edge: for a column 80 pixels
                            // wide, X up to 40 confirms and 41 or more revokes. Confirming first
                            // asks only for fund information; the user's confirmation comes after
                            // that reply.
                            if (e.X <= (dgvTransferQuery.Columns[e.ColumnIndex].Width / 2))//鼠标在确认位置
                            {
                                issueTransferFundApplyService = new IssueTransferFundApplyService();
                                IssueTransferFundApplyConditionVO condition = new IssueTransferFundApplyConditionVO();
                                condition.CommodityID = dataView[e.RowIndex].Row["CommodityID"].ToString();
                                condition.TransferQty = dataView[e.RowIndex].Row["TransferQty"].ToString();
                                WaitCallback callback = new WaitCallback(IssueTransferFundApplyCallback);
                                issueTransferFundApplyService.IssueTransferFundApplyByAsync(condition, callback);
                            }
                            else //鼠标在撤销位置
                            {
                                // Revoking asks for confirmation before any request is sent, and
                                // sends only the TransferApplyID.
                                DialogResult dialogResult = OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(string.Format("{0}\r\n您确定撤销吗？", tipContent), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,Library.ResourceFields.IconLabel);
                                if (dialogResult != DialogResult.OK)
                                {
                                    return;
                                }
                                issueTransferRevokeService = new IssueTransferRevokeService();
                                IssueTransferRevokeConditionVO condition = new IssueTransferRevokeConditionVO();
                                condition.TransferApplyID = dataView[e.RowIndex].Row["TransferApplyID"].ToString();

                                WaitCallback callback = new WaitCallback(IssueTransferRevokeCallback);
                                issueTransferRevokeService.IssueTransferRevokeByAsync(condition, callback);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 过户资金信息回调
        /// </summary>
        /// <param name="o"></param>
        private void IssueTransferFundApplyCallback(object o)
        {
            try
            {
                // Same pattern as IssueTransferApplyCallback: the result is handled synchronously
                // on the main form's context, and exceptions are logged.
                SendOrPostCallback callback = new SendOrPostCallback(GetIssueTransferFund);
                issueTrade.synchronizationContest.Send(callback, o);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户资金信息回调出错： " + ex.Message);
            }
        }
        /// <summary>
        /// 得到资金申请返回信息后再提交确认信息
        /// </summary>
        /// <param name="o"></param>
        private void GetIssueTransferFund(object o)
        {
            // Either failure case ends the confirm flow without sending the final confirmation.
            IssueTransferFundApplyResponseVO response = o as IssueTransferFundApplyResponseVO;
            if (response == null || response.Result == null)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户单提交失败,无法获取资金信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                return;
            }
            else
            {
                if (response.Result.RetCode < 0)
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(response.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                    return;
                }
                else
                {
                    // The fees from the reply are shown with the row details saved in tipContent,
                    // and the user must press OK before the confirmation is sent.
                    DialogResult dialogResult = OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(string.Format("{0}\r\n过户费：{1}\r\n保险费：{2}\r\n仓储费：{3}\r\n托管费：{4}\r\n您确定过户吗？"
                     , tipContent, response.Result.TransferFee, response.Result.InsuranceFee, response.Result.StorageFee, response.Result.TrusteeFee), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,Library.ResourceFields.IconLabel);
                    if (dialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    issueTransferSureService = new IssueTransferSureService();
                    IssueTransferSureConditionVO condition = new IssueTransferSureConditionVO();
                    // The application ID comes from the transferID field saved at click time, not
                    // from the fund reply.
                    condition.TransferApplyID = transferID;
                    WaitCallback callback = new WaitCallback(IssueTransferSureCallback);
                    issueTransferSureService.IssueTransferSureByAsync(condition, callback);
                }
            }
        }

        /// <summary>
        /// 过户确认回调
        /// </summary>
        /// <param name="o"></param>
        private void IssueTransferSureCallback(object o)
        {
            try
            {
                // Runs GetIssueTransferSure on the main form's context and logs any exception.
                SendOrPostCallback callback = new SendOrPostCallback(GetIssueTransferSure);
                issueTrade.synchronizationContest.Send(callback, o);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户确认回调: "  + ex.Message);
            }
        }

        /// <summary>
        /// 提交过户信息
        /// </summary>
        /// <param name="o"></param>
        private void GetIssueTransferSure(object o)
        {
            // On success the holding-summary and firm windows have LastFreshTime reset, and
            // DataQuery reloads both lists; unlike the apply path, isTryDataQuery is not set here.
            IssueTransferSureResponseVO response = o as IssueTransferSureResponseVO;
            if (response == null || response.Result == null)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户确认失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
            }
            else
            {
                if (response.Result.RetCode < 0)
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(response.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                }
                else
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户确认成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,Library.ResourceFields.IconLabel);
                    issueTrade.dataOrderQueryWindows["HoldSum"].LastFreshTime = DateTime.MinValue;
                    issueTrade.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
                    DataQuery();
                }
                
            }
        }
        /// <summary>
        /// 过户撤销回调
        /// </summary>
        /// <param name="o"></param>
        private void IssueTransferRevokeCallback(object o)
        {
            try
            {
                // Runs GetIssueTransferRevoke on the main form's context and logs any exception.
                SendOrPostCallback callback = new SendOrPostCallback(GetIssueTransferRevoke);
                issueTrade.synchronizationContest.Send(callback, o);
            }
            catch(Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("过户撤销回调: " + ex.Message);
            }
        }

        /// <summary>
        /// 获取返回信息
        /// </summary>
        /// <param name="o"></param>
        private void GetIssueTransferRevoke(object o)
        {
            // Failure and success are reported as in the confirm path, and success triggers the
            // same refreshes.
            IssueTransferRevokeResponseVO response = o as IssueTransferRevokeResponseVO;
            if (response == null || response.Result == null)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户撤销失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
            }
            else
            {
                if (response.Result.RetCode < 0)
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(response.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error,Library.ResourceFields.IconLabel);
                }
                else
                {
                    OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("过户撤销成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,Library.ResourceFields.IconLabel);
                    issueTrade.dataOrderQueryWindows["HoldSum"].LastFreshTime = DateTime.MinValue;
                    issueTrade.dataOrderQueryWindows["FirmInfo"].LastFreshTime = DateTime.MinValue;
                    DataQuery();
                }
            }
        }


        /// <summary>
        /// 进入单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTransferQuery_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor appears only over the operate cell of a pending row; every other
            // cell gets the arrow. The grid's DataSource is used as a DataView to read the row's
            // status.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvTransferQuery.Columns.Count - 1)
            {
                DataView dataView = dgvTransferQuery.DataSource as DataView;
                if (dataView[e.RowIndex].Row["Status"].ToString() == Library.ResourceFields.TransferStatus[0])
                {
                    Cursor = Cursors.Hand;
                }
                else
                {
                    Cursor = Cursors.Arrow;
                }
            }
            else
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 离开单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTransferQuery_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving the operate cell always restores the arrow, whatever the row's status.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvTransferQuery.Columns.Count - 1)
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 鼠标在单元格移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTransferQuery_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each mouse move repeats the enter logic with a null sender, which that handler does
            // not read.
            DataGridViewCellEventArgs ex = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
            this.dgvTransferQuery_CellMouseEnter(null, ex);
        }
        /// <summary>
        /// 按钮点击刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt from the text boxes before the refresh is requested with the
            // configured button refresh time.
            CreateSql();
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 创建sql
        /// </summary>
        private void CreateSql()
        {
            // The filter starts as "1=1" so every condition can be appended with " and ". Both are
            // exact-match tests; an ID of CU01 with no name gives "1=1 and CommodityID='CU01'".
            sql = @"1=1";
            if (!string.IsNullOrEmpty(tbCommodityID.Text))
            {
                // Single quotes are doubled so the text stays inside its quoted literal: A'B
                // becomes 'A''B'.
                sql += string.Format(@" and CommodityID='{0}'", tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(tbCommodityName.Text))
            {
                sql += string.Format(@" and CommodityName='{0}'", tbCommodityName.Text.Replace("'", "''"));
            }
        }

        /// <summary>
        /// 内存数据查询
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Rebinds from data already held with the current sql, without rebuilding the filter
            // from the text boxes.
            BindingData("TransferApplyID");
        }

        /// <summary>
        /// 重置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryReset_Click(object sender, EventArgs e)
        {
            // Clearing the text boxes and resetting sql to "1=1" removes every filter before the
            // refresh.
            tbCommodityID.Text = string.Empty;
            tbCommodityName.Text = string.Empty;
            sql = @"1=1";
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        #region 按Tab和Down键跳转焦点
        /// <summary>
        /// 使控件支持Tab键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifiers, so Shift+Tab does not equal Keys.Tab and falls to the
            // default branch. Tab and Down return true, marking the key as handled; every other
            // key returns false without calling base.ProcessCmdKey.
            switch (keyData)
            {
                case Keys.Tab:
                case Keys.Down:
                    KeyDown(keyData);
                    break;
                default:
                    return false;
                    
            }
            return true;
        }
        /// <summary>
        /// 按键下跳转焦点
        /// </summary>
        /// <param name="keyData">按下的按键</param>
        private void KeyDown(Keys keyData)
        {
            // Focus cycles through the entry panel: ID combo, name combo, acceptor code, piece
            // count, apply button, reset button, then back to the ID combo. When focus is anywhere
            // else, such as the filter boxes or the grid, nothing moves, yet the key is still
            // reported as handled.
            if (cbCommodityId.Focused)
            {
                cboCommodityNameValue.Focus();
                return;
            }
            if (cboCommodityNameValue.Focused)
            {
                tbAcceptID.Focus();
                return;
            }
            if (tbAcceptID.Focused)
            {
                tbTransferCount.Focus();
                return;
            }
            if (tbTransferCount.Focused)
            {
                btnRegister.Focus();
                return;
            }
            if (btnRegister.Focused)
            {
                btnReset.Focus();
                return;
            }
            if (btnReset.Focused)
            {
                cbCommodityId.Focus();
                return;
            }
        } 
        #endregion

    }
}

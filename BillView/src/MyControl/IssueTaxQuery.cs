/*
 * Shows issued-invoice query results in a grid, with a bill-number box, a search button, a reset
 * button and a right-click menu for the columns. The column set comes from IssueTaxQuery.ini and
 * is kept in dictOutBillApplyColumnInfo, which drives the grid columns, the menu entries, the
 * DataSet schema and the saved layout. InitOutBillColumnInfo must run before any query, or the
 * built table has no columns. A query is sent asynchronously with the current user's ID and
 * session. The reply is marshalled back through the form's synchronization context, turned into a
 * DataTable, filtered by the typed bill number and bound to the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BillProtocol.Zenvovel.VO.SaleRequestVO;
using BillProtocol.Zenvovel.VO.SaleResponseVO;
using BillProtocol.Zenvovel.VO.SaleResultCollectionVO;
using BillService;
using BillService.Service;
using BillView.Library;
using BillView.VO;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using SYSCommon;
using SYSCommon.VO;
using UtilCommon;
using UtilFile.INI;
namespace BillView.MyControl
{
    public partial class IssueTaxQuery : UserControl
    {
        /// <summary>
        /// Owning form; supplies the ControlsRectangle layout table, the icon for message boxes and
        /// the synchronization context used to return query results to the UI thread.
        /// </summary>
        private readonly BillForm billForm;
        /// <summary>
        /// Set by InitOutBillApplyQueryColumnInfo and reused when the column layout is saved, so
        /// both read and write the same IssueTaxQuery.ini.
        /// </summary>
        private IniFile outBillApplyQueryIniFile;
        private int horizontalDistanse = 10;

        //出库申请开票(IssueTaxQuery)出库申请上次点击刷新时间
        private DateTime buttonOutBillApplyLastTime = DateTime.MinValue;
        /// <summary>
        /// Column key to column settings, in ini order; the DataSet columns, grid columns and menu
        /// entries are all built by iterating this dictionary.
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictOutBillApplyColumnInfo = new Dictionary<string, ColItemInfoVO>();
        /// <summary>
        /// Holds the DataSet from the most recent successful reply that had rows; it is replaced on
        /// each such reply.
        /// </summary>
        DataSet applyOutBillDataSet;
        private string sortDirectOutBillApply = "ASC";
        private string sortFieldOutBillApply = "BII";
        public IssueTaxQuery(BillForm billForm)
        {
            InitializeComponent();
            this.billForm = billForm;

        }

        #region -------------------------界面样式------------------------------

        /// <summary>
        /// SetLocation runs after SetControlText and SetFont, so positions are computed from
        /// controls that already carry their final text and font.
        /// </summary>
        private void IssueTaxQuery_Load(object sender, EventArgs e)
        {
            SetControlText();
            SetColor();
            SetFont();
            SetLocation();
            SetDateGrideViewStyle();
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void SetColor()
        {
            txtBillID.BackColor = SYSCommon.Library.SysColors.TextBoxBackColor;
            txtBillID.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            txtBillID.BorderColor = SYSCommon.Library.SysColors.TextBoxBorderColor;

            btnQuery.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQuery.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQuery.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQuery.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnReset.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;

            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
        }
        /// <summary>
        /// 设置字体
        /// </summary>
        private void SetFont()
        {
            labBillID.Font = BillFont.SixTeenFont;
            txtBillID.Font = BillFont.SixTeenFont;
            btnQuery.Font = BillFont.FourTeenFont;
            btnReset.Font = BillFont.FourTeenFont;
        }
        /// <summary>
        /// 设置控件文本
        /// </summary>
        private void SetControlText()
        {
            // The label is filled from the DeliveryApplyID resource, the same name as the grid
            // column the bill number filters on.
            labBillID.Text = ReaderResourceObject.GetResourceString("DeliveryApplyID");
            btnQuery.Text = ReaderResourceObject.GetResourceString("SearchNow");
        }
        /// <summary>
        /// 设置控制位置及大小
        /// </summary>
        private void SetLocation()
        {
            // Each control keeps its designer position and size unless the OutBillQuery layout has
            // an entry under its Name.
            SetControl(labBillID);
            SetControl(txtBillID);
            SetControl(btnQuery);
            SetControl(btnReset);
            SetControl(panelTop);
            // Only Y is recomputed from labBillID and the control's own height; X stays as the
            // layout or designer set it.
            txtBillID.Location = new Point(txtBillID.Location.X, FormStyleConfig.CalculateY(labBillID, txtBillID.Height));
            btnQuery.Location = new Point(btnQuery.Location.X, FormStyleConfig.CalculateY(labBillID, btnQuery.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(labBillID, btnReset.Height));
            // Reads the OutBillQuery entry for dgvOutBillApply without checking that it exists, so
            // the layout must contain that key.
            dgvData.Location = new Point(billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].X, billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].Y);
        }
        /// <summary>
        /// 设置控件属性
        /// </summary>
        /// <param name="control"></param>
        private void SetControl(Control control)
        {
            // Both the OutBillQuery section and an entry for this control's Name must exist;
            // otherwise nothing changes.
            if (billForm.ControlsRectangle.ContainsKey("OutBillQuery") && billForm.ControlsRectangle["OutBillQuery"].ContainsKey(control.Name))
            {
                control.Location = new Point(billForm.ControlsRectangle["OutBillQuery"][control.Name].X, billForm.ControlsRectangle["OutBillQuery"][control.Name].Y);
                control.Size = new Size(billForm.ControlsRectangle["OutBillQuery"][control.Name].Width, billForm.ControlsRectangle["OutBillQuery"][control.Name].Height);
            }
        }
        /// <summary>
        /// 状态变更时初始话dgv的右键菜单
        /// </summary>
        private void LoadOutBillApplyDelegate()
        {
            dgvData.ContextMenuStrip = contextMenuStripOutBillApply;
        }
        /// <summary>
        /// 设置订单dgv样式
        /// </summary>
        private void SetDateGrideViewStyle()
        {
            DataGridViewHandle.SetDgvStyle(dgvData);

        }
        /// <summary>
        /// 初始化变量数据，并绑定dgv右键菜单
        /// </summary>
        internal void InitOutBillColumnInfo()
        {
            // Column info is built first because the context menu iterates the dictionary it
            // fills. Each call appends another set of items to the menu.
            InitOutBillApplyQueryColumnInfo();
            InitOutBillApplyContextMenuStrip();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // buttonOutBillApplyLastTime starts at DateTime.MinValue, so the first click always
            // passes. If Config.ButtonRefreshTime is 3000 and the last query was 1200 ms ago, 1200
            // > 3000 is false and only the message is shown.
            if ((DateTime.Now - buttonOutBillApplyLastTime).TotalMilliseconds > Config.ButtonRefreshTime)
            {
                BtnQueryOutBillApply();
                // The timestamp is taken after the query is started, and only when it was allowed,
                // so refused clicks do not extend the wait.
                buttonOutBillApplyLastTime = DateTime.Now;
            }
            else
            {
                MyMessageBox.Show("刷新过于频繁,请稍候重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, billForm.Icon);
            }
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset queries again only when the box held text, and it does not pass through the
            // click throttle used by btnQuery.
            if (!string.IsNullOrEmpty(txtBillID.Text))
            {
                txtBillID.Text = String.Empty;
                BtnQueryOutBillApply();
            }
        }
        //只允许输入数字和退格
        private void txtBillID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only the digits 0–9 and backspace (character 8); any other key is marked
            // handled and dropped.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 开票查询(IssueTaxQuery)配置文件
        /// </summary>
        private void InitOutBillApplyQueryColumnInfo()
        {
            outBillApplyQueryIniFile = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "BillModule/Config/BillItems/", "IssueTaxQuery.ini"));
            // Every key in the IssueTaxQuery section becomes a column; its order here sets the
            // column order of the DataSet.
            Dictionary<string, string> OutBillApplyQueryColumnNameDictionary = outBillApplyQueryIniFile.GetAllKeyValue("IssueTaxQuery");
            dictOutBillApplyColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(OutBillApplyQueryColumnNameDictionary);
            DataGridViewHandle.InitDataGridViewColumn(dgvData, dictOutBillApplyColumnInfo);
        }
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitOutBillApplyContextMenuStrip()
        {
            try
            {

                // Parent item whose dropdown has one checkable entry per column, used to show or
                // hide columns.
                ToolStripMenuItem tsmOrderItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripOutBillApply.Items.Add(tsmOrderItems);
                foreach (KeyValuePair<string, ColItemInfoVO> info in dictOutBillApplyColumnInfo)
                {
                    ColItemInfoVO colItemValueVO = dictOutBillApplyColumnInfo[info.Key];
                    // Columns marked ForceInvisible get no menu entry, so the user cannot show
                    // them.
                    if (colItemValueVO.DisplayType != DisplayType.ForceInvisible)
                    {
                        String strOrderColumnText = ReaderResourceObject.GetResourceString(info.Key);
                        // The entry's Name is the column key, which is how
                        // OutBillApplyStripMenuItems_Click finds the column from the sender.
                        var toolStripMenuItem = new ToolStripMenuItem(strOrderColumnText, null, null, info.Key);
                        tsmOrderItems.DropDownItems.Add(toolStripMenuItem);
                        // The check mark starts from the column's DisplayType: only Visible is
                        // checked.
                        if (colItemValueVO.DisplayType == DisplayType.Visible)
                        {
                            toolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            toolStripMenuItem.Checked = false;
                        }
                        toolStripMenuItem.Click += OutBillApplyStripMenuItems_Click;
                    }
                }

                ToolStripMenuItem tsmSaveOrderPlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem")); ;
                contextMenuStripOutBillApply.Items.Add(tsmSaveOrderPlot);
                tsmSaveOrderPlot.Click += SaveOutBillApplyPlot_Click;

                ToolStripMenuItem tsmOrderExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport")); ;
                contextMenuStripOutBillApply.Items.Add(tsmOrderExport);

                var toolStripMenuItemXLS = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmOrderExport.DropDownItems.Add(toolStripMenuItemXLS);
                toolStripMenuItemXLS.Click += OutBillApplyExport_Click;
            }
            catch (Exception ex)
            {
                // Any failure while building the menu is logged; items added before the failure
                // stay in the menu.
                BillService.BillMemoryData.GetInstance().BillLogger.Error("初始化出库申请仓单快捷菜单出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 标准右键菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutBillApplyStripMenuItems_Click(object sender, EventArgs e)
        {
            // The sender is the clicked menu entry, whose Name is the column key set when the menu
            // was built.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOutBillApplyColumnInfo, dgvData);
        }
        /// <summary>
        /// 保存报盘点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOutBillApplyPlot_Click(object sender, EventArgs e)
        {
            // Writes the current column state back to the IssueTaxQuery section of the ini file
            // opened at initialization; this menu item exists only after that file was set.
            DataGridViewHandle.SaveDataGridViewPlot(outBillApplyQueryIniFile, "IssueTaxQuery", dictOutBillApplyColumnInfo, dgvData);
        }
        /// <summary>
        /// 导出报表点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutBillApplyExport_Click(object sender, EventArgs e)
        {

            DataGridViewHandle.DataGridViewToExcel(dgvData);
        }

        private void BtnQueryOutBillApply()
        {
            QueryOutBillApply();
        }
        /// <summary>
        /// 查询开票信息
        /// </summary>
        internal void QueryOutBillApply()
        {

            // With no logged-in user the method returns silently and the grid is left as it was.
            SYSCommon.VO.CommonVO.UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
                return;

            // The request carries only the user and session; the bill number is not sent, and
            // filtering happens locally in FillData.
            SaleTaxQueryRequestVO request = new SaleTaxQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            WaitCallback callback = CallbackState;
            try
            {
                // Only errors raised while starting the query are caught here; the result arrives
                // later through CallbackState.
                new IssueTaxQueryService().QueryServiceByAsync(request, callback);
            }
            catch (Exception e)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询出错，错误原因为：" + e.Message);
            }
        }

        private void CallbackState(object state)
        {
            SendOrPostCallback callback = FillData;
            // Send runs FillData on the context's thread and blocks the caller until it finishes,
            // so grid updates run on the thread that owns the controls.
            billForm.synchronizationContest.Send(callback, state);

        }
        private void FillData(object state)
        {

            SaleTaxQueryResponseVO response = (SaleTaxQueryResponseVO)state;
            if (response == null)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("返回包为空");
                return;
            }
            // A RetCode of 0 is treated as success; any other code shows RetMessage and leaves the
            // grid unchanged.
            if (response.Result.RetCode == 0)
            {
                List<SaleTaxQueryResultCollectionVO> applyOutBillInfoList = response.ResultList.ResultCollection;
                // A null or empty result list empties the grid and returns.
                if (applyOutBillInfoList == null || applyOutBillInfoList.Count == 0)
                {
                    dgvData.DataSource = null;
                    return;
                }
                applyOutBillDataSet = GetOutBillApplyDataSet(applyOutBillInfoList, dictOutBillApplyColumnInfo);
                // A null DataSet means building it failed and was logged; the grid keeps its
                // previous data.
                if (applyOutBillDataSet == null)
                {
                    return;
                }
                string filter = GetOutBillApplySql();
                // The filtered table is ordered by DeliveryApplyID, descending, and bound through
                // its DefaultView.
                DataTable table = DataGridViewHandle.DataTableSort(applyOutBillDataSet.Tables["IssueTaxQuery"], filter, "DeliveryApplyID", "Desc");
                dgvData.DataSource = table.DefaultView;
            }
            else
            {
                MyMessageBox.Show(response.Result.RetMessage, "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information, billForm.Icon);
            }

        }

        /// <summary>
        /// 订单相关
        /// </summary>
        /// <returns></returns>
        private string GetOutBillApplySql()
        {
            // " 1=1 " is always true, so the result is a valid filter with or without the
            // bill-number clause appended.
            string filter = " 1=1 ";
            // Text that StrToLong turns into -1 adds no clause, so every row is shown. For " 123 "
            // the filter becomes " 1=1  and DeliveryApplyID ='123'".
            if (!String.IsNullOrEmpty(txtBillID.Text.Trim()) && ConvertType.StrToLong(txtBillID.Text.Trim()) != -1)
            {
                filter += " and DeliveryApplyID ='" + txtBillID.Text.Trim() + "'";
            }
            return filter;
        }
        /// <summary>
        /// 获取订单dataset
        /// </summary>
        /// <param name="applyOutBillInfoList"></param>
        /// <param name="dictOrderColumnInfo"></param>
        /// <returns></returns>
        private DataSet GetOutBillApplyDataSet(List<SaleTaxQueryResultCollectionVO> applyOutBillInfoList, Dictionary<string, ColItemInfoVO> dictOrderColumnInfo)
        {
            try
            {
                DataSet myDataSet = new DataSet();
                DataTable myDataTable = new DataTable("IssueTaxQuery");
                foreach (KeyValuePair<string, ColItemInfoVO> info in dictOrderColumnInfo)
                {
                    // Each column's .NET type comes from its configured DataType; a reply value
                    // that cannot be stored in that type throws, which ends the whole build.
                    Type type = DataGridViewHandle.GetColumnType(info.Value.DataType);
                    DataColumn myDataColumn = new DataColumn(info.Key, type);
                    myDataTable.Columns.Add(myDataColumn);
                }
                myDataSet.Tables.Add(myDataTable);
                for (int i = 0; i < applyOutBillInfoList.Count; i++)
                {
                    SaleTaxQueryResultCollectionVO info = applyOutBillInfoList[i];

                    DataRow dataRow = myDataTable.NewRow();
                    // A field is copied only when the ini defines a column of that name;
                    // configured columns that match none of these fields stay DBNull.
                    if (myDataTable.Columns.Contains("DeliveryApplyID"))
                    {
                        dataRow["DeliveryApplyID"] = info.DeliveryApplyID;
                    }
                    if (myDataTable.Columns.Contains("CommodityID"))
                    {
                        dataRow["CommodityID"] = info.CommodityID;
                    }
                    if (myDataTable.Columns.Contains("CommodityName"))
                    {
                        dataRow["CommodityName"] = info.CommodityName;
                    }
                    if (myDataTable.Columns.Contains("TicketName"))
                    {
                        dataRow["TicketName"] = info.TicketName;
                    }
                    if (myDataTable.Columns.Contains("TaxpayerNO"))
                    {
                        dataRow["TaxpayerNO"] = info.TaxpayerNO;
                    }
                    if (myDataTable.Columns.Contains("AmountMoney"))
                    {
                        dataRow["AmountMoney"] = info.AmountMoney;
                    }
                    if (myDataTable.Columns.Contains("Status"))
                    {
                        // The status code is shown as text from the resource key "TicketStatus"
                        // plus the code; for Status 2 the key is "TicketStatus2".
                        dataRow["Status"] = ReaderResourceObject.GetResourceString("TicketStatus" + info.Status);
                    }
                    if (myDataTable.Columns.Contains("CreateTime"))
                    {
                        dataRow["CreateTime"] = info.CreateTime;
                    }
                    if (myDataTable.Columns.Contains("OperateTime"))
                    {
                        dataRow["OperateTime"] = info.OperateTime;
                    }
                    if (myDataTable.Columns.Contains("SupplyID"))
                    {
                        dataRow["SupplyID"] = info.SupplyID;
                    }
                    myDataTable.Rows.Add(dataRow);
                }
                return myDataSet;
            }
            catch (Exception ex)
            {
                // Any exception gives null after logging, and FillData then leaves the grid as it
                // was.
                BillService.BillMemoryData.GetInstance().BillLogger.Error("获取出库申请dataset出错，错误原因：" + ex.Message);
                return null;
            }

        }





        #endregion


    }
}

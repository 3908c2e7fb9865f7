/*
 * Shows the current user's virtual warehouse bills in a grid, with a bill-number filter, a per-row
 * exchange action and a per-row details window. On Load the control takes colours, fonts, resource
 * text and positions, the positions coming from the host form's rectangles under "OutBillQuery".
 * The host must then call InitOutBillColumnInfo before any query: it reads the INI column set into
 * dictOutBillApplyColumnInfo, and both the grid columns and the DataTable built for each response
 * come from that dictionary. QueryOutBillApply sends an async request, and CallbackState marshals
 * the response onto the UI thread. FillData then builds the table, filters it by the bill-number
 * box and binds it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using BillService.Service;
using UtilFile.INI;
using BillProtocol.Zenvovel.VO.SaleRequestVO;
using BillProtocol.Zenvovel.VO.SaleResponseVO;
using BillView.DialogForm;
using BillView.Library;
using BillView.VO;
using SYSCommon;
using SYSCommon.Library;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using UtilCommon;
using SYSCommon.VO.CommonVO;
using BillProtocol.Zenvovel.VO.SaleResultCollectionVO;

namespace BillView.MyControl
{
    public partial class IssueVirtualBillQuery : UserControl
    {
        /// <summary>
        /// Host form that supplies the layout rectangles, the icon for message boxes and the
        /// synchronization context used by CallbackState; it must not be null, because Load and
        /// every query dereference it.
        /// </summary>
        private BillForm billForm = null;   //调用对象
        /// <summary>
        /// Taken in the constructor from the thread that creates the control; only ExchangeState
        /// uses it, while query results go through the host form's context instead.
        /// </summary>
        private SynchronizationContext synchronizationContest;   //异步操作对象   

        /// <summary>
        /// Assigned by InitOutBillApplyQueryColumnInfo; SaveOutBillApplyPlot_Click writes back to
        /// this same file, so it stays null until the column setup has run.
        /// </summary>
        private IniFile outBillApplyQueryIniFile;   //出库申请配置
        /// <summary>
        /// Latest table built by FillData; it is replaced only by a non-empty response, so an empty
        /// response clears the grid but leaves this set unchanged.
        /// </summary>
        private DataSet applyOutBillDataSet = null;
        /// <summary>
        /// Keys are the column names from the INI section; they drive the DataTable columns, the
        /// grid columns and the show/hide menu, so a key must match a field name checked in
        /// GetOutBillApplyDataSet (for example "BillID") for that field to be copied.
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictOutBillApplyColumnInfo = new Dictionary<string, ColItemInfoVO>();   //出库申请datagridview列配置

        #region 委托绑定数据

        #region MyRegion
        private int horizontalDistanse = 10;   //正常页面左右间距

        #endregion

        /// <summary>
        /// Starts at DateTime.MinValue so that the first click always passes the throttle in
        /// btnQuery_Click.
        /// </summary>
        private DateTime buttonOutBillApplyLastTime = DateTime.MinValue;   //上次刷新的时间

        private string sortDirectOutBillApply = "ASC";   //列排序列的排序方向
        private string sortFieldOutBillApply = "BII";   //排序列名

        #endregion

               
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="billForm"></param>
        public IssueVirtualBillQuery(BillForm billForm)
        {
            // Creates the child controls and wires the Load and click handlers; every other member
            // assumes these fields exist.
            InitializeComponent();
            this.billForm = billForm;
            // Read after InitializeComponent has created controls, so on a UI thread this is the
            // Windows Forms context; the precondition is that the control is constructed on the UI
            // thread.
            synchronizationContest = SynchronizationContext.Current;
        }

        private void IssueVirtualBillQuery_Load(object sender, EventArgs e)
        {
            // Text and fonts are applied before SetLocation, so the heights that SetLocation
            // passes to FormStyleConfig.CalculateY are measured after those changes.
            SetControlText();
            SetColor();
            SetFont();
            SetLocation();
            SetDateGrideViewStyle();
        }
        /// <summary>
        /// 设置背景颜色
        /// </summary>
        private void SetColor()
        {
            // Runtime theme colours from SysColors replace the colours set in the designer.
            txtBillID.BackColor = SysColors.TextBoxBackColor;
            txtBillID.ForeColor = SysColors.ForeColor;
            txtBillID.BorderColor = SysColors.TextBoxBorderColor;
            btnQuery.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnQuery.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            btnQuery.BackColor = SysColors.SelectButtonBackColor;
            btnQuery.ForeColor = SysColors.ButtonForeColor;
            btnReset.ForeColor = SysColors.ButtonForeColor;
            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
            this.BackColor = SysColors.BackColor;
            this.ForeColor = SysColors.ForeColor;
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
            // Only the label and the query button get resource text; the reset button keeps the
            // text from the designer.
            labBillID.Text = ReaderResourceObject.GetResourceString("BillID");
            btnQuery.Text = ReaderResourceObject.GetResourceString("SearchNow");
        }

        /// <summary>
        /// 设置空间位置属性
        /// </summary>
        private void SetLocation()
        {
            // Each call overrides the designer geometry only when the "OutBillQuery" rectangles
            // contain an entry named after the control.
            SetControl(labBillID);
            SetControl(txtBillID);
            SetControl(btnQuery);
            SetControl(btnReset);
            SetControl(panelTop);
            // Keeps each X position and recomputes Y from the label, so the text box and both
            // buttons line up vertically with the label.
            txtBillID.Location = new Point(txtBillID.Location.X, FormStyleConfig.CalculateY(labBillID, txtBillID.Height));
            btnQuery.Location = new Point(btnQuery.Location.X, FormStyleConfig.CalculateY(labBillID, btnQuery.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(labBillID, btnReset.Height));

            // Unlike SetControl, this lookup has no ContainsKey guard and uses the key
            // "dgvOutBillApply" rather than the grid's own name, so both keys must be present in
            // the host's rectangles.
            dgvData.Location = new Point(billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].X, billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].Y);
        }
        /// <summary>
        /// 设置控件位置和大小
        /// </summary>
        /// <param name="control"></param>
        private void SetControl(Control control)
        {
            // If either key is missing, the control keeps its designer location and size, with no
            // error.
            if (billForm.ControlsRectangle.ContainsKey("OutBillQuery") && billForm.ControlsRectangle["OutBillQuery"].ContainsKey(control.Name))
            {
                control.Location = new Point(billForm.ControlsRectangle["OutBillQuery"][control.Name].X, billForm.ControlsRectangle["OutBillQuery"][control.Name].Y);
                control.Size = new Size(billForm.ControlsRectangle["OutBillQuery"][control.Name].Width, billForm.ControlsRectangle["OutBillQuery"][control.Name].Height);
            }
        }

        /// <summary>
        /// 加载datagridview委托
        /// </summary>
        private void LoadOutBillApplyDelegate()
        {
            dgvData.ContextMenuStrip = contextMenuStripOutBillApply;
        }

        /// <summary>
        /// 设置表格样式
        /// </summary>
        private void SetDateGrideViewStyle()
        {
            DataGridViewHandle.SetDgvStyle(dgvData);
        }

        #region   出库申请DataGridView列配置管理

        /// <summary>
        /// 初始化出库申请DataGridView列配置管理
        /// </summary>
        internal void InitOutBillColumnInfo()
        {
            // The dictionary has to be filled before the menu is built, because the menu iterates
            // it; a second call appends another full set of menu items, since the strip is never
            // cleared.
            InitOutBillApplyQueryColumnInfo();
            InitOutBillApplyContextMenuStrip();
        }

        /// <summary>
        /// 搜索点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Throttles queries: with ButtonRefreshTime at 3000, a click at 0 s queries, a click
            // at 1.2 s only shows the message, and a click at 3.5 s queries again. The stamp is
            // taken after the request is dispatched, not after the response arrives.
            if ((DateTime.Now - buttonOutBillApplyLastTime).TotalMilliseconds > Config.ButtonRefreshTime)
            {
                BtnQueryOutBillApply();
                buttonOutBillApplyLastTime = DateTime.Now;
            }
            else
            {
                MyMessageBox.Show("刷新过于频繁,请稍候重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, billForm.Icon);
            }

        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing the box before re-querying makes GetOutBillApplySql return no bill filter,
            // so the full list comes back; an already empty box makes the click do nothing.
            if (!string.IsNullOrEmpty(txtBillID.Text))
            {
                    txtBillID.Text = string.Empty;
                    BtnQueryOutBillApply();
            }
        }

        /// <summary>
        /// 输入仓单号必须为数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBillID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character outside '0'..'9' other than backspace is swallowed, so '-' or '.'
            // never reaches the box; text assigned from code does not pass through this check.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)8)//8是退格的键值
                {
                    e.Handled = true; //设置e.Handled为TRUE就取消了输入
                }
            }
        }


        /// <summary>
        /// 初始化出库申请配置
        /// </summary>
        private void InitOutBillApplyQueryColumnInfo()
        {
            //从IssueVirtualBillQuery.ini中获取列配置
            outBillApplyQueryIniFile = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "BillModule/Config/BillItems/" + "IssueVirtualBillQuery.ini");
            Dictionary<string, string> OutBillApplyDic = new Dictionary<string, string>();
            // Reads every key/value pair of the "IssueVirtualBillQuery" section of that file.
            OutBillApplyDic = outBillApplyQueryIniFile.GetAllKeyValue("IssueVirtualBillQuery");

            // Converts each raw INI value into a ColItemInfoVO.
            dictOutBillApplyColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(OutBillApplyDic);
            // The grid columns are built from the same dictionary as the DataTable columns, so
            // their names match when FillData binds the table.
            DataGridViewHandle.InitDataGridViewColumn(dgvData, dictOutBillApplyColumnInfo);
        }

        /// <summary>
        /// 初始化出库申请快捷菜单
        /// </summary>
        private void InitOutBillApplyContextMenuStrip()
        {
            try
            {
                // Parent item for the per-column toggles; each child is given its column key as
                // its Name, which lets the shared click handler tell which column was clicked.
                ToolStripMenuItem toolStripMenuItemShowItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripOutBillApply.Items.Add(toolStripMenuItemShowItems);
                foreach (KeyValuePair<string, ColItemInfoVO> item in dictOutBillApplyColumnInfo)
                {
                    ColItemInfoVO columnInfo = dictOutBillApplyColumnInfo[item.Key];
                    // ForceInvisible columns get no toggle, so the user can never show them from
                    // this menu.
                    if (columnInfo.DisplayType == DisplayType.ForceInvisible)
                    {
                        continue;
                    }
                    // The menu text is looked up in resources by column key, so each INI key also
                    // needs a resource entry.
                    string headerName = ReaderResourceObject.GetResourceString(item.Key);
                    ToolStripMenuItem toolStripMenuItemItem = new ToolStripMenuItem(headerName, null, null, item.Key);
                    toolStripMenuItemShowItems.DropDownItems.Add(toolStripMenuItemItem);
                    // The check mark mirrors the configured display type: only Visible starts
                    // checked, and every other type that is not forced invisible starts unchecked.
                    if (columnInfo.DisplayType == DisplayType.Visible)
                    {
                        toolStripMenuItemItem.Checked = true;
                    }
                    else
                    {
                        toolStripMenuItemItem.Checked = false;
                    }
                    toolStripMenuItemItem.Click += new EventHandler(OutBillApplyStripMenuItems_Click);
                }
                // Saves the current column layout back to the INI file.
                ToolStripMenuItem toolStripMenuItemclearplot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripOutBillApply.Items.Add(toolStripMenuItemclearplot);
                toolStripMenuItemclearplot.Click += new EventHandler(SaveOutBillApplyPlot_Click);

                #region 数据导出
                ToolStripMenuItem toolStripMenuItemDataExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripOutBillApply.Items.Add(toolStripMenuItemDataExport);

                #region  数据格式
                // The item is named "XLS", and the export handler it wires to writes the grid to
                // Excel.
                ToolStripMenuItem toolStripMenuItemExportToXLS = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");   //按XLS格式导出
                toolStripMenuItemDataExport.DropDownItems.Add(toolStripMenuItemExportToXLS);
                toolStripMenuItemExportToXLS.Click += new EventHandler(OutBillApplyExport_Click);
                #endregion

                #endregion

            }
            catch (Exception ee)
            {
                // A failure part-way leaves the items added so far in the menu and is only logged.
                BillService.BillMemoryData.GetInstance().BillLogger.Error("初始化出库申请仓单快捷菜单出错，错误原因：" + ee.Message);
            }
        }
        /// <summary>
        /// 列菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutBillApplyStripMenuItems_Click(object sender, EventArgs e)
        {
            // The clicked menu item is passed as sender, and its Name identifies the column to
            // toggle in the dictionary and the grid.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOutBillApplyColumnInfo, dgvData);
        }
        /// <summary>
        /// 保存列配置菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOutBillApplyPlot_Click(object sender, EventArgs e)
        {
            // Writes to the same section that InitOutBillApplyQueryColumnInfo reads, so the saved
            // layout is used the next time the control initialises.
            DataGridViewHandle.SaveDataGridViewPlot(outBillApplyQueryIniFile, "IssueVirtualBillQuery", dictOutBillApplyColumnInfo, dgvData);
        }

        /// <summary>
        /// 数据导出菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutBillApplyExport_Click(object sender, EventArgs e)
        {
            // Exports what the grid currently holds, so the bill-number filter and the sort from
            // FillData carry over to the export.
            DataGridViewHandle.DataGridViewToExcel(dgvData);
        }

        /// <summary>
        /// 查询出库申请
        /// </summary>
        private void BtnQueryOutBillApply()
        {
            QueryOutBillApply();
        }
        #endregion

        #region 查询、开关市 指令

        /// <summary>
        /// 查询出库申请
        /// </summary>
        internal void QueryOutBillApply()
        {
            // With no logged-in user no request is sent and the grid is left unchanged.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                return;
            }

            SaleVirtualBillQueryRequestVO queryRequest = new SaleVirtualBillQueryRequestVO();
            queryRequest.UserID = userInfo.UserID;
            queryRequest.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();

            WaitCallback waitCallbackState = new WaitCallback(CallbackState);
            try
            {
                // The service later calls CallbackState with the response as its state object; the
                // catch only covers exceptions thrown during this call itself.
                new IssueVirtualBillQueryService().QueryServiceByAsync(queryRequest, waitCallbackState);
            }
            catch (Exception e)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询出错，错误原因为：" + e.Message);
            }
        }

        private void CallbackState(object state)
        {
            SendOrPostCallback callBack = new SendOrPostCallback(FillData);
            // Send blocks the calling thread until FillData finishes on the host form's context,
            // so the grid is updated only on the UI thread.
            billForm.synchronizationContest.Send(callBack, state);
        }

        /// <summary>
        /// 填充出库申请数据
        /// </summary>
        /// <param name="state"></param>
        private void FillData(object state)
        {
            // Any other state type throws InvalidCastException here; a null state passes the cast
            // and is logged below.
            SaleVirtualBillQueryResponseVO responseVOs = (SaleVirtualBillQueryResponseVO)state;
            if (responseVOs == null)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("返回包为空");
                return;
            }
            // Only RetCode 0 counts as success here, while ExchangeCallback accepts any RetCode >=
            // 0; any other code shows the server's message and leaves the grid unchanged.
            if (responseVOs.Result.RetCode == 0)
            {
                List<SaleVirtualBillQueryResultCollectionVO> listCollection = responseVOs.ResultList.ResultCollection;


                // No results clears the grid but keeps the previous applyOutBillDataSet.
                if (listCollection == null || listCollection.Count == 0)
                {
                    dgvData.DataSource = null;
                    return;
                }
                // A null result means building the table threw and was logged; the grid keeps its
                // previous rows.
                applyOutBillDataSet = GetOutBillApplyDataSet(listCollection, dictOutBillApplyColumnInfo);
                if (applyOutBillDataSet == null)
                {
                    return;
                }

                // Filtering happens on the client: the request has no bill number, and the box
                // only narrows the rows returned. The sort is descending on the DeliveryApplyID
                // column.
                string sqlWhere = GetOutBillApplySql();
                DataTable dataTable = DataGridViewHandle.DataTableSort(applyOutBillDataSet.Tables["IssueVirtualBillQuery"], sqlWhere, "DeliveryApplyID", "Desc");
                dgvData.DataSource = dataTable.DefaultView;
            }
            else
            {
                MyMessageBox.Show(responseVOs.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, billForm.Icon);
            }
        }
        #endregion

        /// <summary>
        /// 获取出库申请过滤条件
        /// </summary>
        /// <returns></returns>
        private string GetOutBillApplySql()
        {
            // Starting from " 1=1 " lets the condition be appended with "and" unconditionally. An
            // empty box yields " 1=1 " (all rows); "1024" yields " 1=1  and BillID ='1024'"; text
            // that StrToLong maps to -1 adds no filter.
            string sqlWhere = " 1=1 ";
            if (!string.IsNullOrEmpty(txtBillID.Text.Trim()) && ConvertType.StrToLong(txtBillID.Text.Trim()) != -1)
            {
                sqlWhere += " and BillID ='" + txtBillID.Text.Trim() + "'";
            }
            return sqlWhere;
        }

        /// <summary>
        /// 加载出库申请dataset
        /// </summary>
        /// <param name="applyOutBillInfoList"></param>
        private DataSet GetOutBillApplyDataSet(List<SaleVirtualBillQueryResultCollectionVO> applyOutBillInfoList, Dictionary<string, ColItemInfoVO> dictOrderColumnInfo)
        {
            // The table name "IssueVirtualBillQuery" is the name FillData uses to fetch the table
            // back.
            DataSet ds = new DataSet();
            try
            {
                DataTable dtable = new DataTable("IssueVirtualBillQuery");
                // One typed column is added per configured entry, and the Contains checks below
                // copy only those fields, so the INI decides which response fields appear.
                foreach (KeyValuePair<string, ColItemInfoVO> item in dictOrderColumnInfo)
                {

                    Type t1 = DataGridViewHandle.GetColumnType(item.Value.DataType);
                    DataColumn d1 = new DataColumn(item.Key, t1);
                    dtable.Columns.Add(d1);
                }
                ds.Tables.Add(dtable);

                for (int i = 0; i < applyOutBillInfoList.Count; i++)
                {
                    SaleVirtualBillQueryResultCollectionVO resultCollectionInfo = applyOutBillInfoList[i];

                    DataRow dRow = dtable.NewRow();

                    if (dtable.Columns.Contains("BillID"))
                    {
                        // The DataRow setter converts the value to the column's configured type; a
                        // value that fails to convert throws, and the catch drops the whole
                        // result, not just this row.
                        dRow["BillID"] = resultCollectionInfo.BillID;
                    }
                    if (dtable.Columns.Contains("CommodityID"))
                    {
                        dRow["CommodityID"] = resultCollectionInfo.CommodityID;
                    }

                    if (dtable.Columns.Contains("CommodityName"))
                    {
                        dRow["CommodityName"] = resultCollectionInfo.CommodityName;
                    }
                    if (dtable.Columns.Contains("BillQuantity"))
                    {
                        dRow["BillQuantity"] = resultCollectionInfo.BillQuantity;
                    }
                    if (dtable.Columns.Contains("OutQuantity"))
                    {
                        dRow["OutQuantity"] = resultCollectionInfo.OutQuantity;
                    }
                    if (dtable.Columns.Contains("BillStatus"))
                    {
                        // The raw status code becomes localized text via key "BillStatus" + code;
                        // for example code 1 reads resource "BillStatus1".
                        dRow["BillStatus"] = ReaderResourceObject.GetResourceString("BillStatus" + resultCollectionInfo.BillStatus);
                    }
                    if (dtable.Columns.Contains("CreateTime"))
                    {
                        dRow["CreateTime"] = resultCollectionInfo.CreateTime;
                    }
                    if (dtable.Columns.Contains("UpdateTime"))
                    {
                        dRow["UpdateTime"] = resultCollectionInfo.UpdateTime;
                    }
                    if (dtable.Columns.Contains("SupplyID"))
                    {
                        dRow["SupplyID"] = resultCollectionInfo.SupplyID;
                    }
                    if (dtable.Columns.Contains("WarehouseID"))
                    {
                        dRow["WarehouseID"] = resultCollectionInfo.WarehouseID;
                    }
                    if (dtable.Columns.Contains("WarehouseName"))
                    {
                        dRow["WarehouseName"] = resultCollectionInfo.WarehouseName;
                    }
                    if (dtable.Columns.Contains("WarehouseProvince"))
                    {
                        dRow["WarehouseProvince"] = resultCollectionInfo.WarehouseProvince;
                    }
                    if (dtable.Columns.Contains("WarehouseCity"))
                    {
                        dRow["WarehouseCity"] = resultCollectionInfo.WarehouseCity;
                    }
                    if (dtable.Columns.Contains("RiginalBill"))
                    {
                        dRow["RiginalBill"] = resultCollectionInfo.RiginalBill;
                    }
                    if (dtable.Columns.Contains("BillPropertyJson"))
                    {
                        dRow["BillPropertyJson"] = resultCollectionInfo.BillPropertyJson;
                    }

                    if (dtable.Columns.Contains("ExchangeStatus"))
                    {
                        // Same lookup for the exchange status: code 2 reads resource
                        // "ExchangeStatus2".
                        dRow["ExchangeStatus"] = ReaderResourceObject.GetResourceString("ExchangeStatus" + resultCollectionInfo.ExchangeStatus);
                    }

                    // Sets the icon and the action text that dgvData_CellContentClick compares.
                    // With CommodityStatus "2", exchange status "0"/"2" offers an apply and
                    // "1"/"3" a revoke, while any other code leaves both cells empty.
                    // ExchangeOpType is written without a Contains check, so its column must be
                    // configured too.
                    if (dtable.Columns.Contains("ExchangeOp"))
                    {
                        if (resultCollectionInfo.CommodityStatus.Equals("2"))
                        {
                            if (resultCollectionInfo.ExchangeStatus.Equals("0") || resultCollectionInfo.ExchangeStatus.Equals("2"))
                            {
                                // A new Bitmap is loaded from the skin folder for every row and
                                // passed through FormStyleConfig.ResizeImage.
                                dRow["ExchangeOp"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Buypick.png"));
                                dRow["ExchangeOpType"] = ReaderResourceObject.GetResourceString("ExchangeOp");
                            }
                            else if (resultCollectionInfo.ExchangeStatus.Equals("1") || resultCollectionInfo.ExchangeStatus.Equals("3"))
                            {
                                dRow["ExchangeOp"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Sellpick.png"));
                                dRow["ExchangeOpType"] = ReaderResourceObject.GetResourceString("ExchangeRe");
                            }
                        }
                        else
                        {
                            // For other commodity statuses, the transparent image and "----" match
                            // neither action text, so clicking the cell does nothing.
                            dRow["ExchangeOp"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png"));
                            dRow["ExchangeOpType"] = "----";
                        }
                    }

                    if (dtable.Columns.Contains("Operation"))
                    {
                        //详细
                        dRow["Operation"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/DetailInfo.png"));
                    }
                    dtable.Rows.Add(dRow);
                }
                return ds;    
            }
            catch (Exception e)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("获取出库申请dataset出错，错误原因：" + e.Message);
                // Returning null tells FillData to leave the grid as it was.
                return null;
            }
        }

        /// <summary>
        /// 点击换货操作列，申请换货或撤销换货申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 for the row or the column, so they are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (dgvData.Columns[e.ColumnIndex].Name.Equals("ExchangeOp"))
            {
                // The action is chosen by comparing the row's text with the same resource strings
                // GetOutBillApplyDataSet wrote, so both sides must resolve to the same language.
                if (dgvData.Rows[e.RowIndex].Cells["ExchangeOpType"].Value.ToString().Equals(ReaderResourceObject.GetResourceString("ExchangeOp")))
                {
                    ExchangeApplyForm exchangeApplyForm = new ExchangeApplyForm();
                    exchangeApplyForm.CommodityID = this.dgvData.Rows[e.RowIndex].Cells["CommodityID"].Value.ToString();
                    exchangeApplyForm.CommodityName = this.dgvData.Rows[e.RowIndex].Cells["CommodityName"].Value.ToString();
                    exchangeApplyForm.VirtualBillID = this.dgvData.Rows[e.RowIndex].Cells["BillID"].Value.ToString();
                    // GoodsOwner is filled from the WarehouseCity cell; the dialog's OK result
                    // triggers a fresh query so the row's action updates.
                    exchangeApplyForm.GoodsOwner = this.dgvData.Rows[e.RowIndex].Cells["WarehouseCity"].Value.ToString();
                    exchangeApplyForm.BillQty = this.dgvData.Rows[e.RowIndex].Cells["BillQuantity"].Value.ToString();
                    if (exchangeApplyForm.ShowDialog() == DialogResult.OK)
                    {
                        QueryOutBillApply();
                    }
                }
                else if (dgvData.Rows[e.RowIndex].Cells["ExchangeOpType"].Value.ToString().Equals(ReaderResourceObject.GetResourceString("ExchangeRe")))
                {
                    // Nothing is sent unless the user answers Yes.
                    if (MyMessageBox.Show("您确定要撤销对仓单号：" + this.dgvData.Rows[e.RowIndex].Cells["BillID"].Value.ToString() + "的提货申请吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
                        if (userInfo == null)
                        {
                            return;
                        }
                        SaleExchangeManageRequestVO requestVO = new SaleExchangeManageRequestVO();
                        requestVO.UserID = userInfo.UserID;
                        requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
                        // ApplyID is sent as the fixed string "1" for this request.
                        requestVO.ApplyID = "1";
                        requestVO.BillVirtualID = this.dgvData.Rows[e.RowIndex].Cells["BillID"].Value.ToString();
                        requestVO.CommodityID = this.dgvData.Rows[e.RowIndex].Cells["CommodityID"].Value.ToString();
                        WaitCallback waitCallbackState = new WaitCallback(ExchangeState);
                        // The response arrives through ExchangeState, which marshals it onto this
                        // control's own captured context.
                        new IssueExchangeApplyService().QueryServiceByAsync(requestVO, waitCallbackState);
                    }
                }
            }

        }

        private void ExchangeState(object state)
        {
            SendOrPostCallback callBack = new SendOrPostCallback(ExchangeCallback);
            // Uses the context captured in the constructor, unlike CallbackState, which uses the
            // host form's context.
            synchronizationContest.Send(callBack, state);
        }

        private void ExchangeCallback(object state)
        {
            // A null response is reported as a failure without any server message.
            SaleExchangeManageResponseVO responseVOs = (SaleExchangeManageResponseVO)state;
            if (responseVOs == null)
            {
                MyMessageBox.Show("撤销换货失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Any non-negative code counts as success and re-runs the query so that the row
            // reflects the new state.
            if (responseVOs.Result.RetCode >= 0)
            {
                MyMessageBox.Show("撤销换货成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                QueryOutBillApply();
            }
            else
            {
                MyMessageBox.Show("撤销换货失败！" + responseVOs.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
             // Compares column indexes, not display positions, so columns dragged by the user do
             // not change which column opens details; that is always the last column added to the
             // grid. The window is modeless, so each click opens another one.
             if (e.ColumnIndex == dgvData.Columns.Count - 1)
             {
                 if (e.RowIndex >= 0)
                 {
                     VirtualBillDetail virtualBillDetail = new VirtualBillDetail(dgvData.Rows[e.RowIndex]);
                     virtualBillDetail.Show();
                 }
             }
        }
    }
}

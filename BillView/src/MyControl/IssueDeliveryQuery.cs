/*
 * Shows the current user's delivery applications in a grid, lets the user narrow them by
 * application number and revoke the pending ones. The host BillForm supplies layout rectangles,
 * the window icon and the synchronization context. Load applies texts, colors, fonts and
 * positions, while the host calls InitOutBillColumnInfo to build grid columns and the context menu
 * from an INI section. QueryOutBillApply sends an async request, CallbackState marshals the reply
 * to the UI thread, and FillData builds a DataSet, filters it by the text box, sorts it and binds
 * it. A click in the last column on a pending row sends a revoke request, and a successful reply
 * triggers a new query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BillProtocol.Zenvovel.VO.SaleResultCollectionVO;
using BillService;
using BillService.Service;
using BillService.VO;
using BillView.Library;
using BillView.VO;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using UtilCommon;
using UtilFile.INI;
using UtilLog;

namespace BillView.MyControl
{
    /// <summary>
    /// User control hosted by a BillForm; every async reply reaches the grid through the form's
    /// synchronization context, never directly from the service thread.
    /// </summary>
    public class IssueDeliveryQuery : UserControl
    {
        #region 定义变量

        /// <summary>
        /// 横向间隔
        /// </summary>
        private int horizontalDistanse = 10;

        /// <summary>
        /// 当前交收查询刷新按钮上一次点击时间
        /// </summary>
        private DateTime buttonOutBillApplyLastTime = DateTime.MinValue;

        /// <summary>
        /// 交收申请所需列信息
        /// </summary>
        private Dictionary<string, ColItemInfoVO> dictOutBillApplyColumnInfo = new Dictionary<string, ColItemInfoVO>();

        /// <summary>
        /// 订单需要记录排序信息
        /// </summary>
        private string sortDirectOutBillApply = "ASC";

        private string sortFieldOutBillApply = "BII";

        /// <summary>
        /// 主窗体
        /// </summary>
        private BillForm billForm;

        /// <summary>
        /// 撤销服务
        /// </summary>
        private DeliveryRevokeService deliveryRevokeService;

        /// <summary>
        /// 交收查询配置文件
        /// </summary>
        private IniFile outBillApplyQueryIniFile;

        /// <summary>
        /// DataSet from the latest non-empty, successfully built result; an empty or failed result
        /// leaves the previous one in place.
        /// </summary>
        private DataSet applyOutBillDataSet;

        /// <summary>
        /// Owns the context menu created in InitializeComponent, so disposing the container
        /// releases it with the control.
        /// </summary>
        private IContainer components;
        private Panel panelTop;
        private GnntButton btnReset;
        private GnntButton btnQuery;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBillID;
        private Label labBillID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOutBillApply;
        private MyDataGridView dgvData;

        #endregion

        /// <summary>
        /// 出库申请
        /// </summary>
        public IssueDeliveryQuery(BillForm billForm)
        {
            // Creates the controls with designer defaults and wires the Load, Click and
            // CellMouseClick handlers; Load later overrides most of these defaults.
            InitializeComponent();
            // Kept for the layout dictionary, the icon used by message boxes and the
            // synchronization context used by both callbacks.
            this.billForm = billForm;
        }

        /// <summary> 加载后执行动作 </summary>
        private void IssueDeliveryQuery_Load(object sender, EventArgs e)
        {
            // Runs once on first load; column and menu setup is not done here but in
            // InitOutBillColumnInfo.
            SetControlText();
            SetColor();
            SetFont();
            SetLocation();
            SetDateGrideViewStyle();
        }

        /// <summary> 设置颜色 </summary>
        private void SetColor()
        {
            //文本框
            txtBillID.BackColor = SysColors.TextBoxBackColor;
            txtBillID.ForeColor = SysColors.ForeColor;
            txtBillID.BorderColor = SysColors.TextBoxBorderColor;
            //按钮
            btnQuery.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnQuery.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            btnQuery.BackColor = SysColors.SelectButtonBackColor;
            btnQuery.ForeColor = SysColors.ButtonForeColor;

            btnReset.ForeColor = SysColors.ButtonForeColor;
            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
            //控件背景
            BackColor = SysColors.BackColor;
            ForeColor = SysColors.ForeColor;
        }

        /// <summary> 设置字体 </summary>
        private void SetFont()
        {
            // Label and text box share the 16 font and both buttons use the 14 font.
            labBillID.Font = BillFont.SixTeenFont;
            txtBillID.Font = BillFont.SixTeenFont;
            btnQuery.Font = BillFont.FourTeenFont;
            btnReset.Font = BillFont.FourTeenFont;
        }

        /// <summary>
        /// 绑定控件
        /// </summary>
        private void SetControlText()
        {
            // Only the label and the query button are localized; the reset button keeps its
            // designer text.
            labBillID.Text = ReaderResourceObject.GetResourceString("DeliveryApplyID");
            btnQuery.Text = ReaderResourceObject.GetResourceString("SearchNow");
        }

        /// <summary> 设置控件位置 </summary>
        private void SetLocation()
        {
            // Each control with an entry in the OutBillQuery layout gets that rectangle; a control
            // without one keeps its designer bounds.
            SetControl(labBillID);
            SetControl(txtBillID);
            SetControl(btnQuery);
            SetControl(btnReset);
            SetControl(panelTop);

            // After sizing, the text box and buttons keep their X but take a Y from
            // FormStyleConfig.CalculateY, based on the label and their own height.
            txtBillID.Location = new Point(txtBillID.Location.X,
                FormStyleConfig.CalculateY(labBillID, txtBillID.Height));
            btnQuery.Location = new Point(btnQuery.Location.X,
                FormStyleConfig.CalculateY(labBillID, btnQuery.Height));
            btnReset.Location = new Point(btnReset.Location.X,
                FormStyleConfig.CalculateY(labBillID, btnReset.Height));
            // The grid is placed from the dgvOutBillApply entry rather than one named after
            // dgvData, and only its position is taken, not its size; unlike SetControl, no key
            // check is made first.
            dgvData.Location = new Point(billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].X,
                billForm.ControlsRectangle["OutBillQuery"]["dgvOutBillApply"].Y);
        }

        /// <summary> 设置控件位置大小 </summary>
        private void SetControl(Control control)
        {
            // Both the section and the control name are checked, so a missing entry skips the
            // control instead of failing the lookup.
            if (billForm.ControlsRectangle.ContainsKey("OutBillQuery")
                && billForm.ControlsRectangle["OutBillQuery"].ContainsKey(control.Name))
            {
                control.Location =
                    new Point(billForm.ControlsRectangle["OutBillQuery"][control.Name].X,
                        billForm.ControlsRectangle["OutBillQuery"][control.Name].Y);
                control.Size =
                    new Size(billForm.ControlsRectangle["OutBillQuery"][control.Name].Width,
                        billForm.ControlsRectangle["OutBillQuery"][control.Name].Height);
            }
        }

        /// <summary> 设置交收申请表格快捷菜单 </summary>
        private void LoadOutBillApplyDelegate()
        {
            // Attaches the menu filled by InitOutBillApplyContextMenuStrip to the grid.
            dgvData.ContextMenuStrip = contextMenuStripOutBillApply;
        }

        /// <summary> 设置表格样式 </summary>
        private void SetDateGrideViewStyle()
        {
            DataGridViewHandle.SetDgvStyle(dgvData);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void InitOutBillColumnInfo()
        {
            //初始化出库申请所需数据
            InitOutBillApplyQueryColumnInfo(); //构建交收申请查询列表 
            //初始化出库申请快捷菜单
            InitOutBillApplyContextMenuStrip(); //构建交收申请快捷菜单
        }


        #region 交收申请

        ///<summary> 查询交收申请 点击事件 </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A click is accepted only when more than Config.ButtonRefreshTime milliseconds have
            // passed since the last accepted one. The initial DateTime.MinValue lets the first
            // click through. For example, with 3000, a click 1200 ms after the last query shows
            // the warning.
            if ((DateTime.Now - buttonOutBillApplyLastTime).TotalMilliseconds > Config.ButtonRefreshTime)
            {
                BtnQueryOutBillApply();
                // Rejected clicks don't update the timestamp, so the wait is always counted from
                // the last query actually sent.
                buttonOutBillApplyLastTime = DateTime.Now;
            }
            else
            {
                MyMessageBox.Show("刷新过于频繁,请稍候重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, billForm.Icon);
            }
        }

        /// <summary> 重置 </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset only re-queries when there was a filter to clear; with an empty box the click
            // does nothing.
            if (!string.IsNullOrEmpty(txtBillID.Text))
            {
                txtBillID.Text = string.Empty;
                BtnQueryOutBillApply();
            }
        }

        ///<summary> 交收申请号文本框按键事件 </summary>
        private void txtBillID_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字，退格符
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8))
            {
                // Blocks every typed character except the digits 0-9 and backspace (code 8).
                e.Handled = true;
            }
        }

        #region 交收申请查询菜单栏
        /// <summary>
        /// 构建交收MX申请查询列表
        /// </summary>
        private void InitOutBillApplyQueryColumnInfo()
        {
            // The path is built from the application base directory, so the INI is found relative
            // to the executable and not the working directory.
            outBillApplyQueryIniFile = new IniFile(
                $@"{AppDomain.CurrentDomain.BaseDirectory}BillModule/Config/BillItems/IssueDeliveryQuery.ini");
            // Every key in the IssueDeliveryQuery section becomes a column description. The same
            // dictionary later defines the DataSet columns, so a field missing from the INI is
            // neither shown nor filled.
            Dictionary<string, string> dictKeys = outBillApplyQueryIniFile.GetAllKeyValue("IssueDeliveryQuery");
            dictOutBillApplyColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dictKeys);
            DataGridViewHandle.InitDataGridViewColumn(dgvData, dictOutBillApplyColumnInfo);
        }

        /// <summary>
        /// 构建交收MX申请查询快捷菜单栏
        /// </summary>
        private void InitOutBillApplyContextMenuStrip()
        {
            // On an exception the error is logged and the items added so far stay, so the menu can
            // end up partial.
            try
            {
                // A show-items submenu gets one checkable entry per column not marked
                // ForceInvisible. Each entry is named with the column key and passed as sender to
                // the shared click handler.
                ToolStripMenuItem toolStripParent = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripOutBillApply.Items.Add(toolStripParent);
                foreach (KeyValuePair<string, ColItemInfoVO> keyValue in dictOutBillApplyColumnInfo)
                {
                    // Same object as keyValue.Value, looked up again by key.
                    ColItemInfoVO child = dictOutBillApplyColumnInfo[keyValue.Key];
                    if (child.DisplayType != DisplayType.ForceInvisible)
                    {
                        string text = ReaderResourceObject.GetResourceString(keyValue.Key);
                        ToolStripMenuItem item = new ToolStripMenuItem(text, null, null,keyValue.Key);
                        toolStripParent.DropDownItems.Add(item);
                        // Visible columns start checked; any other type that is not forced
                        // invisible starts unchecked.
                        if (child.DisplayType == DisplayType.Visible)
                        {
                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                        // All column entries share one handler, and the clicked item arrives as
                        // sender.
                        item.Click += OutBillApplyStripMenuItems_Click;
                    }
                }
                //保存图纸
                ToolStripMenuItem SavePlotToolStripMenu = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                // The save-layout entry comes after the column submenu and hands the column state
                // to SaveOutBillApplyPlot_Click.
                contextMenuStripOutBillApply.Items.Add(SavePlotToolStripMenu);
                SavePlotToolStripMenu.Click += SaveOutBillApplyPlot_Click;
                //导出数据
                ToolStripMenuItem exportToolStripMenu = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripOutBillApply.Items.Add(exportToolStripMenu);
                // The export submenu has a single entry, named XLS.
                ToolStripMenuItem toXlsToolStripMenu = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                exportToolStripMenu.DropDownItems.Add(toXlsToolStripMenu);
                toXlsToolStripMenu.Click += OutBillApplyExport_Click;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("初始化出库申请仓单快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary> 托盘菜单点击事件 </summary>
        private void OutBillApplyStripMenuItems_Click(object sender, EventArgs e)
        {
            // Passes the clicked entry, the shared column dictionary and the grid to
            // DataGridViewHandle, which acts on the column tied to that entry.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictOutBillApplyColumnInfo, dgvData);
        }

        /// <summary> 保存出库申请的DataGridView图纸 </summary>
        private void SaveOutBillApplyPlot_Click(object sender, EventArgs e)
        {
            // Passes the IniFile and the section name that InitOutBillApplyQueryColumnInfo loaded
            // from, together with the current column dictionary.
            DataGridViewHandle.SaveDataGridViewPlot(outBillApplyQueryIniFile, "IssueDeliveryQuery", dictOutBillApplyColumnInfo, dgvData);
        }

        /// <summary> 出库申请导出 </summary>
        private void OutBillApplyExport_Click(object sender, EventArgs e)
        {
            // Export works from the grid control itself, not from applyOutBillDataSet.
            DataGridViewHandle.DataGridViewToExcel(dgvData);
        }
        #endregion

        /// <summary>
        /// 发送出库申请查询请求
        /// </summary>
        private void BtnQueryOutBillApply()
        {
            // The button and reset paths both end here; QueryOutBillApply is internal and can also
            // be called from elsewhere in the assembly.
            QueryOutBillApply();
        }

        /// <summary>
        /// 查询出库申请
        /// </summary>
        internal void QueryOutBillApply()
        {
            // Without a current user nothing is sent and the grid keeps what it shows.
            UserInfoVO userInfoVo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVo == null)
            {
                return;
            }
            //构造VO
            BillProtocol.Zenvovel.VO.SaleRequestVO.SaleDeliveryQueryRequestVO saleDeliveryQueryRequestVO = new BillProtocol.Zenvovel.VO.SaleRequestVO.SaleDeliveryQueryRequestVO();
            saleDeliveryQueryRequestVO.UserID = userInfoVo.UserID;
            // The request carries only user and session. Narrowing by application number happens
            // locally in FillData after the reply arrives.
            saleDeliveryQueryRequestVO.SessionID = userInfoVo.UserLogoedInfo.SessionID.ToString();
            //回调函数
            WaitCallback query = CallbackState;
            try
            {
                // The service later calls CallbackState with the response object as state.
                new IssueDeliveryQueryService().QueryServiceByAsync(saleDeliveryQueryRequestVO, query);
            }
            catch (Exception exception)
            {
                // Only exceptions raised while starting the request are caught; anything in the
                // callback path is outside this try.
                BillMemoryData.GetInstance().BillLogger.Error("查询出错，错误原因为：" + exception.Message);
            }
        }

        ///<summary> 回调函数 </summary>
        private void CallbackState(object state)
        {
            // SynchronizationContext.Send runs FillData on the UI context and blocks the caller
            // until it returns, so the grid is only touched on the UI thread.
            SendOrPostCallback callBack = FillData;
            billForm.synchronizationContest.Send(callBack, state);
        }

        ///<summary> 匹配数据 </summary>
        private void FillData(object state)
        {
            // A null state passes the cast and is handled below; a state of another type makes the
            // cast throw.
            BillProtocol.Zenvovel.VO.SaleResponseVO.SaleDeliveryQueryResponseVO saleDeliveryQueryResponseVO =
              (BillProtocol.Zenvovel.VO.SaleResponseVO.SaleDeliveryQueryResponseVO)state;
            if (saleDeliveryQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("返回包为空");
                return;
            }
            //查询成功时
            if (saleDeliveryQueryResponseVO.Result.RetCode == 0L)
            {
                // RetCode 0 is the only success value here; any other code shows RetMessage
                // instead.
                List<SaleDeliveryQueryResultCollectionVO> results = saleDeliveryQueryResponseVO.ResultList.ResultCollection;
                // An empty result empties the grid and returns before binding.
                if (results == null || results.Count == 0)
                {
                    dgvData.DataSource = null;
                    return;
                }
                else
                {
                    //构建dataset
                    applyOutBillDataSet = GetOutBillApplyDataSet(results, dictOutBillApplyColumnInfo);
                    // Null means building failed and was logged; the grid keeps its previous
                    // binding.
                    if (applyOutBillDataSet == null)
                    {
                        return;
                    }
                    // The text box filter is re-applied on every reply, so the full result set is
                    // narrowed locally each time.
                    string filter = GetOutBillApplySql();
                    // Passes the filter, the DeliveryApplyID column and Desc to DataTableSort; the
                    // table name has to match the one created in GetOutBillApplyDataSet.
                    DataTable sourceTable = DataGridViewHandle.DataTableSort(this.applyOutBillDataSet.Tables["IssueDeliveryQuery"], filter, "DeliveryApplyID", "Desc");
                    //绑定数据源
                    dgvData.DataSource = sourceTable.DefaultView;
                }
            }
            //查询失败时
            else
            {
                // The server's RetMessage is shown as is.
                MyMessageBox.Show(saleDeliveryQueryResponseVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, billForm.Icon);
            }
        }

        /// <summary>
        /// 根据条件获取出库申请sql
        /// </summary>
        private string GetOutBillApplySql()
        {
            //默认条件
            string filter = " 1=1 ";
            // A clause is added only when the trimmed text is non-empty and StrToLong does not
            // give -1. For example, "  123 " yields " 1=1  and DeliveryApplyID ='123'", while
            // empty text leaves " 1=1 ", which every row matches.
            if (!string.IsNullOrEmpty(txtBillID.Text.Trim()) &&
                ConvertType.StrToLong(txtBillID.Text.Trim()) != -1)
            {
                filter += " and DeliveryApplyID ='" + txtBillID.Text.Trim() + "'";
            }
            // With no clause, the returned " 1=1 " matches every row.
            return filter;
        }

        /// <summary> 构建出库申请dataset </summary>
        private DataSet GetOutBillApplyDataSet(List<SaleDeliveryQueryResultCollectionVO> applyOutBillInfoList,
            Dictionary<string, ColItemInfoVO> dictOrderColumnInfo)
        {
            // Columns are created in dictionary order, each typed through GetColumnType from its
            // DataType. Rows then write only fields whose column exists.
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable("IssueDeliveryQuery");
            // Any exception while building is logged and null is returned, dropping the partial
            // table; examples are a value that doesn't fit its column type or an image file that
            // cannot be loaded.
            try
            {
                #region 构建dataset列信息
                // 获得列信息
                foreach (KeyValuePair<string, ColItemInfoVO> keyValue in dictOrderColumnInfo)
                {
                    //获取列类型
                    Type type = DataGridViewHandle.GetColumnType(keyValue.Value.DataType);
                    //构建列数据
                    DataColumn column = new DataColumn(keyValue.Key, type);
                    //添加列数据
                    dataTable.Columns.Add(column);
                }
                //添加表数据
                dataSet.Tables.Add(dataTable);
                #endregion

                #region 构建dataset行信息
                //遍历出库申请数据集
                for (int i = 0; i < applyOutBillInfoList.Count; i++)
                {
                    //选取出库申请
                    SaleDeliveryQueryResultCollectionVO applyOutBillInfo = applyOutBillInfoList[i];
                    // Each response entry becomes one row. Status and IsChooseNo are turned into
                    // localized text by appending the code to a resource key, so Status 0 becomes
                    // the text of DeliveryStatus0.
                    DataRow rowData = dataTable.NewRow();
                    //申请编号
                    if (dataTable.Columns.Contains("DeliveryApplyID"))
                        rowData["DeliveryApplyID"] = applyOutBillInfo.DeliveryApplyID;
                    //商品代码
                    if (dataTable.Columns.Contains("CommodityID"))
                        rowData["CommodityID"] = applyOutBillInfo.CommodityID;
                    //商品名称
                    if (dataTable.Columns.Contains("CommodityName"))
                        rowData["CommodityName"] = applyOutBillInfo.CommodityName;
                    //仓库代码
                    if (dataTable.Columns.Contains("WarehouseID"))
                        rowData["WarehouseID"] = applyOutBillInfo.WarehouseID;
                    //仓库名称
                    if (dataTable.Columns.Contains("WarehouseName"))
                        rowData["WarehouseName"] = applyOutBillInfo.WarehouseName;
                    //交收数量
                    if (dataTable.Columns.Contains("DeliveryQty"))
                        rowData["DeliveryQty"] = applyOutBillInfo.DeliveryQty;
                    //申请数量
                    if (dataTable.Columns.Contains("ApplyQty"))
                        rowData["ApplyQty"] = applyOutBillInfo.ApplyQty;
                    //计量单位
                    if (dataTable.Columns.Contains("Unit"))
                        rowData["Unit"] = applyOutBillInfo.Unit;
                    //出库日期
                    if (dataTable.Columns.Contains("DeliveryDate"))
                        rowData["DeliveryDate"] = applyOutBillInfo.DeliveryDate;
                    //申请状态
                    if (dataTable.Columns.Contains("Status"))
                        rowData["Status"] = ReaderResourceObject.GetResourceString("DeliveryStatus" + applyOutBillInfo.Status);
                    //是否选指定出库仓单
                    if (dataTable.Columns.Contains("IsChooseNo"))
                        rowData["IsChooseNo"] = ReaderResourceObject.GetResourceString("IsChooseNo" + applyOutBillInfo.IsChooseNo);
                    //冻结手续费
                    if (dataTable.Columns.Contains("FrozenDeliveryFee"))
                        rowData["FrozenDeliveryFee"] = applyOutBillInfo.FrozenDeliveryFee;
                    //冻结保险费
                    if (dataTable.Columns.Contains("FrozenInsuranceFee"))
                        rowData["FrozenInsuranceFee"] = applyOutBillInfo.FrozenInsuranceFee;
                    //冻结仓储费
                    if (dataTable.Columns.Contains("FrozenStorageFee"))
                        rowData["FrozenStorageFee"] = applyOutBillInfo.FrozenStorageFee;
                    //冻结承兑费
                    if (dataTable.Columns.Contains("FrozenTrusteeFee"))
                        rowData["FrozenTrusteeFee"] = applyOutBillInfo.FrozenTrusteeFee;
                    //冻结交收物流费
                    if (dataTable.Columns.Contains("FrozenDeliveryShipFee"))
                        rowData["FrozenDeliveryShipFee"] = applyOutBillInfo.FrozenDeliveryShipFee;
                    //扣收手续费
                    if (dataTable.Columns.Contains("DeliveryFee"))
                        rowData["DeliveryFee"] = applyOutBillInfo.DeliveryFee;
                    //扣收保险费
                    if (dataTable.Columns.Contains("InsuranceFee"))
                        rowData["InsuranceFee"] = applyOutBillInfo.InsuranceFee;
                    //扣收仓储费
                    if (dataTable.Columns.Contains("StorageFee"))
                        rowData["StorageFee"] = applyOutBillInfo.StorageFee;
                    //扣收承兑费
                    if (dataTable.Columns.Contains("TrusteeFee"))
                        rowData["TrusteeFee"] = applyOutBillInfo.TrusteeFee;
                    //扣收物流费
                    if (dataTable.Columns.Contains("DeliveryShipFee"))
                        rowData["DeliveryShipFee"] = applyOutBillInfo.DeliveryShipFee;
                    //申请时间
                    if (dataTable.Columns.Contains("CreateTime"))
                        rowData["CreateTime"] = applyOutBillInfo.CreateTime;
                    //更新时间
                    if (dataTable.Columns.Contains("UpdateTime"))
                        rowData["UpdateTime"] = applyOutBillInfo.UpdateTime;
                    //会员代码
                    if (dataTable.Columns.Contains("SupplyID"))
                        rowData["SupplyID"] = applyOutBillInfo.SupplyID;
                    //备注
                    if (dataTable.Columns.Contains("Remarks"))
                        rowData["Remarks"] = applyOutBillInfo.Remarks;
                    //操作
                    if (dataTable.Columns.Contains("Operation"))
                    {
                        // Status 0 rows get the Operation9 image and other statuses get
                        // Transparent, both loaded from the current skin folder and resized. Only
                        // the image marks which rows can be revoked.
                        if (applyOutBillInfo.Status == 0)
                        {
                            //未审批的可进行撤销操作
                            rowData["Operation"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Operation9.png"));
                        }
                        else
                        {
                            //已审批的不可进行撤销操作
                            rowData["Operation"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png"));
                        }
                    }

                    // Rows are added only after every present column is filled, so a throw mid-row
                    // never leaves half a row in the table.
                    dataTable.Rows.Add(rowData);
                }
                #endregion
                // The caller reads the table back by its name, IssueDeliveryQuery.
                return dataSet;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error("获取出库申请dataset出错，错误原因：" + ex.Message);
                // Null tells FillData to leave the grid unchanged.
                return null;
            }
        }

        /// <summary> 交收查询的DataGridView鼠标点击事件 </summary>
        private void dgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only clicks on a data row (RowIndex >= 0 excludes the header) in the column with the
            // highest index are handled.
            if ((e.ColumnIndex == this.dgvData.Columns.Count - 1) && e.RowIndex >= 0)
            {
                // Revocability is judged by comparing the displayed Status text with the localized
                // DeliveryStatus0, not by the raw status code.
                if (ReaderResourceObject.GetResourceString("DeliveryStatus0").Equals(this.dgvData.Rows[e.RowIndex].Cells["Status"].Value.ToString()))
                {
                    // Nothing is sent unless the user confirms with OK; the dialog names the
                    // application ID taken from the clicked row.
                    if (DialogResult.OK == MyMessageBox.Show("确定要撤销申请" + this.dgvData.Rows[e.RowIndex].Cells["DeliveryApplyID"].Value.ToString() + "吗？", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, (Icon)BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon")))
                    {
                        // Each confirmed revoke creates a new service instance and stores it in
                        // the field.
                        deliveryRevokeService = new DeliveryRevokeService();
                        DeliveryRevokeConditionVO deliveryRevokeConditionVO = new DeliveryRevokeConditionVO();
                        deliveryRevokeConditionVO.DeliveryApplyID = this.dgvData.Rows[e.RowIndex].Cells["DeliveryApplyID"].Value.ToString();
                        WaitCallback reQuery = ReCallbackState;
                        // The reply arrives in ReCallbackState, which hands it to ReResult on the
                        // UI thread.
                        deliveryRevokeService.DeliveryRevokeByAsync(deliveryRevokeConditionVO, reQuery);
                    }
                }
            }
        }

        /// <summary>
        /// 撤销回调方法
        /// </summary>
        /// <param name="state"></param>
        private void ReCallbackState(object state)
        {
            SendOrPostCallback callBack = ReResult;
            // Send blocks until ReResult finishes, so the success message and the re-query both
            // run on the UI thread.
            billForm.synchronizationContest.Send(callBack, state);
        }

        /// <summary>
        /// Handles the revoke reply after it has been marshalled to the UI thread.
        /// </summary>
        private void ReResult(object state)
        {
            BillProtocol.Zenvovel.VO.SaleResponseVO.DeliveryRevokeResponseVO deliveryRevokeResponseVO =
            (BillProtocol.Zenvovel.VO.SaleResponseVO.DeliveryRevokeResponseVO)state;
            if (deliveryRevokeResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("返回包为空");
                return;
            }
            // Any RetCode of zero or above counts as success here, unlike FillData, which needs
            // exactly 0; success shows a message and reloads the list so the revoked row's status
            // refreshes.
            if (deliveryRevokeResponseVO.Result.RetCode >= 0)
            {
                MyMessageBox.Show("撤销成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, billForm.Icon);
                QueryOutBillApply();
            }

        }
        #endregion

        /// <summary> 释放资源 </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from the finalizer
            // path, where disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 初始化控件 </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IssueDeliveryQuery));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            panelTop = new Panel();
            btnReset = new GnntButton();
            btnQuery = new GnntButton();
            txtBillID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            labBillID = new Label();
            contextMenuStripOutBillApply = new System.Windows.Forms.ContextMenuStrip(components);
            dgvData = new MyDataGridView();
            panelTop.SuspendLayout();
            ((ISupportInitialize)dgvData).BeginInit();
            SuspendLayout();
            //
            // panelTop
            //
            panelTop.Controls.Add(btnReset);
            panelTop.Controls.Add(btnQuery);
            panelTop.Controls.Add(txtBillID);
            panelTop.Controls.Add(labBillID);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(610, 60);
            panelTop.TabIndex = 0;
            //
            // btnReset
            //
            btnReset.Angle = 0;
            btnReset.BackColor = SystemColors.AppWorkspace;
            btnReset.BackgroundImage = (Image)resources.GetObject("btnReset.BackgroundImage");
            btnReset.BackgroundImageLayout = ImageLayout.Stretch;
            btnReset.BrushColorBottom = Color.Empty;
            btnReset.BrushColorTop = Color.Blue;
            btnReset.FilletBackColor = SystemColors.Control;
            btnReset.FilletRadius = 2;
            btnReset.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            btnReset.FlatAppearance.BorderSize = 0;
            btnReset.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
            btnReset.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
            btnReset.FlatStyle = FlatStyle.Flat;
            btnReset.ForeColor = Color.White;
            btnReset.IsSpecialBackColor = false;
            btnReset.Location = new Point(311, 19);
            btnReset.Margin = new Padding(3, 4, 3, 4);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(58, 23);
            btnReset.Style = ControlStyleEnum.Default;
            btnReset.TabIndex = 145;
            btnReset.Text = "重置";
            btnReset.UseVisualStyleBackColor = false;
            btnReset.Click += btnReset_Click;
            //
            // btnQuery
            //
            btnQuery.Angle = 0;
            btnQuery.BrushColorBottom = Color.Empty;
            btnQuery.BrushColorTop = Color.Blue;
            btnQuery.FilletBackColor = SystemColors.Control;
            btnQuery.FilletRadius = 2;
            btnQuery.IsSpecialBackColor = false;
            btnQuery.Location = new Point(217, 19);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new Size(75, 23);
            btnQuery.Style = ControlStyleEnum.Default;
            btnQuery.TabIndex = 144;
            btnQuery.Text = "立即搜索";
            btnQuery.UseVisualStyleBackColor = false;
            btnQuery.Click += btnQuery_Click;
            //
            // txtBillID
            //
            txtBillID.BorderColor = SystemColors.ActiveBorder;
            txtBillID.BorderStyle = BorderStyle.FixedSingle;
            txtBillID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            txtBillID.Location = new Point(79, 19);
            txtBillID.Multiline = true;
            txtBillID.Name = "txtBillID";
            txtBillID.Size = new Size(118, 21);
            txtBillID.TabIndex = 143;
            txtBillID.TextMargin = new Padding(1);
            txtBillID.WordWrap = false;
            //
            // labBillID
            //
            labBillID.AutoSize = true;
            labBillID.Location = new Point(3, 24);
            labBillID.Name = "labBillID";
            labBillID.Size = new Size(77, 12);
            labBillID.TabIndex = 142;
            labBillID.Text = "交收申请号：";
            labBillID.TextAlign = ContentAlignment.MiddleLeft;
            //
            // contextMenuStripOutBillApply
            //
            contextMenuStripOutBillApply.Name = "contextMenuStripOutBillApply";
            contextMenuStripOutBillApply.Size = new Size(61, 4);
            //
            // dgvData
            //
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToOrderColumns = true;
            dgvData.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            alternatingRowsStyle.SelectionBackColor = SystemColors.Highlight;
            alternatingRowsStyle.SelectionForeColor = SystemColors.HighlightText;
            dgvData.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            dgvData.BackgroundColor = SystemColors.Control;
            dgvData.ColumnBorderColor = Color.White;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(25, 111, 166);
            columnHeadersStyle.Font = new Font("宋体", 9.5f);
            columnHeadersStyle.ForeColor = Color.White;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            dgvData.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("宋体", 9.5f);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.DefaultCellStyle = defaultCellStyle;
            dgvData.Dock = DockStyle.Fill;
            dgvData.EnableHeadersVisualStyles = false;
            dgvData.IsScrollHVisible = true;
            dgvData.Location = new Point(0, 60);
            dgvData.MultiSelect = false;
            dgvData.Name = "dgvData";
            dgvData.ReadOnly = true;
            dgvData.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.RowHeadersVisible = false;
            dgvData.RowHeadersWidth = 23;
            dgvData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.BackColor = Color.FromArgb(209, 226, 236);
            rowsStyle.ForeColor = Color.Black;
            rowsStyle.SelectionBackColor = SystemColors.Highlight;
            rowsStyle.SelectionForeColor = SystemColors.HighlightText;
            dgvData.RowsDefaultCellStyle = rowsStyle;
            dgvData.RowTemplate.Height = 23;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.Size = new Size(610, 289);
            dgvData.TabIndex = 3;
            dgvData.CellMouseClick += dgvData_CellMouseClick;
            //
            // IssueDeliveryQuery
            //
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dgvData);
            Controls.Add(panelTop);
            Name = "IssueDeliveryQuery";
            Size = new Size(610, 349);
            Load += IssueDeliveryQuery_Load;
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ((ISupportInitialize)dgvData).EndInit();
            ResumeLayout(false);
        }
    }
}

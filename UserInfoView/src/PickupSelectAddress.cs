/*
 * Shows the logged-in user's delivery addresses in a grid where rows can be edited, deleted or
 * added, and closes with OK when the user confirms. The constructor reads column definitions from
 * an ini section into dicColumnInfo and builds the grid columns from them. Load captures the UI
 * thread's SynchronizationContext, applies theme colors and starts an asynchronous query. Each
 * service reply arrives on a worker thread and is passed back with Send to a handler that runs on
 * the UI thread. That handler builds a DataTable whose columns follow dicColumnInfo and binds its
 * view to the grid. After an add, an edit or a delete succeeds, the same query runs again to
 * refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CydeMex;
using UtilFile.INI;
using UserInfoView.Handle;
using UserInfoView.Library;
using SaleService.VO.SaleOperateVO;
using UtilCommon;
using UserInfoView.VO;
using System.Threading;
using SYSCommon.VO.CommonVO;
using UserInfoService;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleService.Service.SaleTradeService;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace UserInfoView
{
    public partial class PickupSelectAddress : MyForm
    {
        /// <summary>
        /// Set in Load on the UI thread. Every callback method hands its result back through this
        /// context with Send, so no query may start before Load has run.
        /// </summary>
        private SynchronizationContext synchronizationContest = null;
        UserInfoForm mainForm;
        protected IniFile iniFile;
        /// <summary>
        /// Maps a column key to its settings, filled by InitColumnInfo. Its keys decide both the
        /// grid columns and which address fields GetBillInfoDataTable copies into each row.
        /// </summary>
        protected Dictionary<string, ColItemInfo> dicColumnInfo = new Dictionary<string, ColItemInfo>();
        /// <summary>
        /// A new instance is created for each delete click, replacing the previous one.
        /// </summary>
        PersonalDeliveryAddressOpService personalDeliveryAddressOpService;

        public PickupSelectAddress(UserInfoForm _mainForm)
        {
            // Must run first, because InitColumnInfo adds columns to dgvAddressInfo, which is
            // created here.
            InitializeComponent();
            mainForm = _mainForm;
            InitColumnInfo("SalePickInfo.ini", "SalePickInfo");
            DataGridViewCommon.SetDgvStyle(dgvAddressInfo);
        }
        #region Loading

        private void PickupSelectAddress_Load(object sender, EventArgs e)
        {
            // Load runs on the UI thread, so Current here is the form's context. It is captured
            // before AdressDataQuery so the reply can be sent back to this thread.
            synchronizationContest = SynchronizationContext.Current;
            SetColor();
            // Only sends the request; the grid is filled later when the reply arrives.
            AdressDataQuery();
        }


        #region 设置默认涧宽度和标题文本
        /// <summary>
        /// 读取配置文件中的内容
        /// </summary>
        protected void InitColumnInfo(string iniName, string iniKey)
        {
            // The folder path and the file name are joined with no separator, so the folder string
            // must end in '/', which the literal already does.
            iniFile = new IniFile(String.Format("{0}{1}", EnvironmentUtil.GetFullPath("UserInfoModule/Config/UserInfoItems/"), iniName));
            // Every key/value pair of the section becomes one column entry. The resulting
            // dictionary is kept for building table columns later.
            Dictionary<string, string> dic = iniFile.GetAllKeyValue(iniKey);
            dicColumnInfo = DataGridViewCommon.GetDataGridViewColumnInfo(dic);
            DataGridViewCommon.InitDataGridViewColumn(dgvAddressInfo, dicColumnInfo);
        }

        #endregion

        /// <summary>
        /// 设置界面风格
        /// </summary>
        private void SetColor()
        {
            // Replaces the designer's placeholder title when the form loads.
            this.Text = "选择地址";
            this.BackColor = SYSCommon.Library.SysColors.ShowDialogTopColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.TitleFontColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.pnlMain.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
            this.pnlMain.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.lbTip.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.pnlAddressLIst.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.pnlAdd.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.lblAddAddress.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.btnSure.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnSure.BackColor = SYSCommon.Library.SysColors.SureButtonBackColor;
            this.btnSure.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SureButtonMouseMoveColor;
            this.btnAdd.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnAdd.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnAdd.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnAdd.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }
        #endregion

        private void lblAddAddress_Click(object sender, EventArgs e)
        {
            // Create mode gets no row and "C". The edit path passes the clicked DataRow and "U"
            // instead. Both btnAdd and lblAddAddress are wired to this handler.
            PickupEditAddress pickupEditAddress = new PickupEditAddress(null, "C");
            // The list is re-queried only on OK; a cancelled dialog leaves the grid as it is.
            if (pickupEditAddress.ShowDialog() == DialogResult.OK)
            {

                AdressDataQuery();
            }
        }

        /// <summary>
        /// 根据界面给出的参数查询地址列表
        /// </summary>
        private void QueryAddressList()
        {
            // Sends the same request as AdressDataQuery, but its reply builds clickable tiles in
            // pnlAddressLIst instead of filling the grid. With no current user it returns without
            // sending anything.
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                return;
            }
            PersonalDeliveryAddressQueryRequestVO requestVO = new PersonalDeliveryAddressQueryRequestVO();

            requestVO.UserID = userInfoVO.UserID;
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            WaitCallback callback = new WaitCallback(AddressCallbackState);
            try
            {
                //发送请求
                PersonalDeliveryAddressQueryService service = new PersonalDeliveryAddressQueryService();
                // The catch covers only sending the request; failures while handling the reply are
                // dealt with in the callback path.
                service.QueryServiceByAsync(requestVO, callback);

            }
            catch (Exception e)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查询出错，错误原因为：" + e.Message);
            }
        }

        private void AddressCallbackState(object state)
        {
            SendOrPostCallback callbackFillData = new SendOrPostCallback(AddressFillData);
            // Send blocks this worker thread until AddressFillData has finished on the UI thread.
            synchronizationContest.Send(callbackFillData, state);
        }

        private void AddressFillData(Object state)
        {
            // A null state passes this cast and is caught by the check below; a state of any other
            // type would throw InvalidCastException.
            PersonalDeliveryAddressQueryResponseVO returnVO = (PersonalDeliveryAddressQueryResponseVO)state;
            if (returnVO == null)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("返回包为空");
                return;
            }
            // Here only RetCode 0 counts as success, whereas GetAddressData accepts any
            // non-negative code.
            if (returnVO.Result.RetCode == 0)
            {
                List<SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO.PersonalDeliveryAddressQueryResultlistCollectionVO> resultionList = returnVO.ResultList.ResultCollection;
                // An empty or null list leaves any existing tiles in place.
                if (resultionList != null && resultionList.Count > 0)
                {
                    if (this.pnlAddressLIst.Controls.Count > 0)
                    {
                        // Old tiles are removed first so that repeated queries do not stack
                        // duplicates.
                        this.pnlAddressLIst.Controls.Clear();
                    }
                    foreach (SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO.PersonalDeliveryAddressQueryResultlistCollectionVO result in resultionList)
                    {
                        UserAddressList addr = new UserAddressList();
                        addr.EditAddress = result;
                        // With Dock Top, the tile added last is docked at the very top, so tiles
                        // appear in the reverse of the result order.
                        addr.Dock = DockStyle.Top;
                        addr.Height = 60;
                        addr.Click += new System.EventHandler(this.Addr_Click);
                        // Three lines of text: the recipient, the phone number, and the city name
                        // followed directly by the detail address with no separator.
                        String txt = result.DeliveryPerson + "\r\n" + result.Telephone + "\r\n" + result.CityName + result.DetailAddress;
                        addr.Text = txt;
                        addr.TextAlign = ContentAlignment.MiddleLeft;
                        addr.Padding = new Padding(20, 0, 0, 0);
                        addr.BackColor = SYSCommon.Library.SysColors.ShowDialogContentColor;
                        this.pnlAddressLIst.Controls.Add(addr);
                    }
                    // Repaints right away so the new tiles show without waiting for the next paint
                    // message.
                    this.Refresh();
                }
            }
            else
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(returnVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void Addr_Click(object sender, EventArgs e)
        {
            // Any tile click ends the dialog with OK, the same as the confirm button.
            UserAddressList addr = (UserAddressList)sender;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region 列表操作点击

        /// <summary>
        /// 列表鼠标操作
        /// </summary>
        private void dgvAddressInfo_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header cells report index -1; only left-button releases on real data cells go
                // further.
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.Button != MouseButtons.Left)
                    return;
                // GetAddressData binds a DataView here. When there are no rows the source is null,
                // so the click is ignored.
                DataView dv = dgvAddressInfo.DataSource as DataView;
                if (dv == null || dv.Count == 0)
                {
                    return;
                }
                //修改
                if (e.ColumnIndex == 10)
                {
                    // Column 10 means edit and column 11 means delete, so the ini column order
                    // must put those actions at these indexes. The row is taken from the table by
                    // the grid's row index, which matches the clicked row only while the view
                    // keeps the table's row order.
                    DataTable dt = dv.Table;
                    DataRow row = dt.Rows[e.RowIndex];
                    // Opens the editor in update mode with the clicked DataRow, then re-queries on
                    // OK.
                    PickupEditAddress pickupEditAddress = new PickupEditAddress(row, "U");
                    if (pickupEditAddress.ShowDialog() == DialogResult.OK)
                    {

                        AdressDataQuery();
                    }
                }
                //删除
                else if (e.ColumnIndex == 11)
                {
                    //默认地址
                    if (dgvAddressInfo.Rows[e.RowIndex].Cells["IsDefault"].Value.Equals("1"))
                        return;

                    // Default addresses (IsDefault "1") have already returned above, so only
                    // non-default rows reach this point. This matches the blank delete icon that
                    // GetBillInfoDataTable gives them.
                    personalDeliveryAddressOpService = new PersonalDeliveryAddressOpService();
                    PersonalDeliveryAddressOpConditionVO opVo = new PersonalDeliveryAddressOpConditionVO();
                    // Each named column must exist in the grid and hold a non-null value.
                    // Otherwise this throws, the empty catch swallows it, and the click silently
                    // does nothing.
                    opVo.AddressID = dgvAddressInfo.Rows[e.RowIndex].Cells["ReceiveID"].Value.ToString();
                    opVo.CityID = dgvAddressInfo.Rows[e.RowIndex].Cells["CityID"].Value.ToString();
                    opVo.DeliveryPerson = dgvAddressInfo.Rows[e.RowIndex].Cells["DeliveryPerson"].Value.ToString();
                    opVo.Telephone = dgvAddressInfo.Rows[e.RowIndex].Cells["Telephone"].Value.ToString();
                    opVo.ProvinceID = dgvAddressInfo.Rows[e.RowIndex].Cells["ProvinceID"].Value.ToString();
                    opVo.CountryID = dgvAddressInfo.Rows[e.RowIndex].Cells["CountryID"].Value.ToString();
                    opVo.CityName = dgvAddressInfo.Rows[e.RowIndex].Cells["CityName"].Value.ToString();
                    opVo.DetailAddress = dgvAddressInfo.Rows[e.RowIndex].Cells["DetailAddress"].Value.ToString();
                    opVo.IsDefault = dgvAddressInfo.Rows[e.RowIndex].Cells["IsDefault"].Value.ToString();
                    // "D" marks the request as a delete; the other fields repeat the row as it is
                    // shown.
                    opVo.OperateType = "D";

                    WaitCallback callback = new WaitCallback(personalDeliveryAddressOpSureCallback);
                    // The reply comes back on a worker thread through
                    // personalDeliveryAddressOpSureCallback.
                    personalDeliveryAddressOpService.QueryServiceByAsync(opVo, callback);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 收获地址操作回调
        /// </summary>
        private void personalDeliveryAddressOpSureCallback(object o)
        {
            try
            {
                SendOrPostCallback sendBargainInfo = new SendOrPostCallback(GetpersonalDeliveryAddressOpInfo);
                // Control-based contexts run the delegate with Invoke, so an exception thrown in
                // GetpersonalDeliveryAddressOpInfo comes back through Send and is logged here.
                synchronizationContest.Send(sendBargainInfo, o);
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("回调个人收获地址删除出错，错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// 收获地址操作返回结果处理
        /// </summary>
        private void GetpersonalDeliveryAddressOpInfo(object o)
        {
            // A reply that is missing, of the wrong type, or has no Result is all reported as a
            // network timeout.
            PersonalDeliveryAddressOpResponseVO returnVO = o as PersonalDeliveryAddressOpResponseVO;
            if (returnVO == null || returnVO.Result == null)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A negative RetCode is a failure. Zero or any positive code shows success and then
            // reloads the grid so the deleted row disappears.
            if (returnVO.Result.RetCode < 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(returnVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                AdressDataQuery();
            }
        }


        #endregion

        #region 查询列表
        /// <summary>
        /// Loads the grid. It is called from Load, after an add or edit dialog returns OK, and
        /// after a successful delete. With no logged-in user it silently does nothing.
        /// </summary>
        private void AdressDataQuery()
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                return;
            }
            PersonalDeliveryAddressQueryRequestVO requestVO = new PersonalDeliveryAddressQueryRequestVO();

            requestVO.UserID = userInfoVO.UserID;
            requestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            // Runs on a worker thread when the service replies.
            WaitCallback callback = new WaitCallback(AdressDataQueryCallback);
            try
            {
                //发送请求
                PersonalDeliveryAddressQueryService service = new PersonalDeliveryAddressQueryService();
                // The catch covers only sending the request.
                service.QueryServiceByAsync(requestVO, callback);

            }
            catch (Exception e)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("查询出错，错误原因为：" + e.Message);
            }
        }

        ///<summary>
        ///收获地址数据回调
        ///</summary>
        private void AdressDataQueryCallback(Object state)
        {
            try
            {
                SendOrPostCallback sendAddressInfo = new SendOrPostCallback(GetAddressData);
                // Blocks the worker thread until GetAddressData has run on the UI thread.
                synchronizationContest.Send(sendAddressInfo, state);
            }
            catch (Exception ex)
            {
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("获取收货地址信息回调方法出错：" + ex.Message);
            }
        }

        private void GetAddressData(Object o)
        {
            // In the three early-return cases below, the tip is shown but the grid keeps whatever
            // it was bound to before. For example, RetCode -1 with message M shows "可用收货地址不存在: M".
            PersonalDeliveryAddressQueryResponseVO returnVO = o as PersonalDeliveryAddressQueryResponseVO;
            if (returnVO == null || returnVO.Result == null)
            {
                lbTip.Visible = true;
                lbTip.Text = "可用收货地址不存在";
                return;
            }

            if (returnVO.Result.RetCode < 0)
            {
                lbTip.Visible = true;
                lbTip.Text = "可用收货地址不存在: " + returnVO.Result.RetMessage;
                return;
            }
            if (returnVO.ResultList == null)
            {
                lbTip.Visible = true;
                lbTip.Text = "可用收货地址不存在";
                return;
            }

            // A null ResultCollection still yields a table with all configured columns and no
            // rows, which falls into the else branch.
            DataTable dt = GetBillInfoDataTable(returnVO.ResultList.ResultCollection);
            if (dt != null && dt.Rows.Count > 0)
            {
                lbTip.Visible = false;
                // CellMouseUp reads the DataSource back as a DataView, so the grid must be bound
                // to the view and not to the table itself.
                dgvAddressInfo.DataSource = dt.DefaultView;
            }
            else
            {
                lbTip.Visible = true;
                // Clearing the source makes CellMouseUp ignore all clicks until data returns.
                dgvAddressInfo.DataSource = null;
            }
        }

        /// <summary>
        /// 根据收获地址集合生成DataTable
        /// </summary>
        private DataTable GetBillInfoDataTable(List<SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO.PersonalDeliveryAddressQueryResultlistCollectionVO> resultList)
        {
            DataTable dt = new DataTable();
            try
            {
                // The schema comes from dicColumnInfo before any data is looked at, so an empty
                // result still returns a table with every configured column.
                foreach (KeyValuePair<string, ColItemInfo> item in dicColumnInfo)
                {
                    DataColumn dc = new DataColumn();
                    dc.ColumnName = item.Key;
                    // The configured type decides what each cell may hold; Status, EditOperate and
                    // DelOperate receive images below.
                    dc.DataType = DataGridViewCommon.GetColumnType(item.Value.DataType);
                    dt.Columns.Add(dc);
                }

                if (resultList == null || resultList.Count == 0)
                {
                    return dt;
                }
                for (int i = 0; i < resultList.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO.PersonalDeliveryAddressQueryResultlistCollectionVO vo = resultList[i];

                    // Each field is copied only if the ini defines a column with that exact key;
                    // absent keys are skipped without error.
                    if (dt.Columns.Contains("Status"))
                    {
                        if (vo.IsDefault == "1")
                        {
                            // The image is loaded from the current skin folder for every row:
                            // default.png for the default address, and Transparent.png otherwise.
                            dr["Status"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/default.png")); ;
                        }
                        else
                        {

                            dr["Status"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png")); ;
                        }
                    }
                    if (dt.Columns.Contains("ReceiveID"))
                    {
                        dr["ReceiveID"] = vo.ReceiveID;
                    }
                    if (dt.Columns.Contains("DeliveryPerson"))
                    {
                        dr["DeliveryPerson"] = vo.DeliveryPerson;
                    }
                    if (dt.Columns.Contains("Telephone"))
                    {
                        dr["Telephone"] = vo.Telephone;
                    }
                    if (dt.Columns.Contains("ProvinceID"))
                    {
                        dr["ProvinceID"] = vo.ProvinceID;
                    }
                    if (dt.Columns.Contains("CityID"))
                    {
                        dr["CityID"] = vo.CityID;
                    }
                    if (dt.Columns.Contains("CountryID"))
                    {
                        dr["CountryID"] = vo.CountryID;
                    }
                    if (dt.Columns.Contains("CityName"))
                    {
                        dr["CityName"] = vo.CityName;
                    }
                    if (dt.Columns.Contains("DetailAddress"))
                    {
                        dr["DetailAddress"] = vo.DetailAddress;
                    }
                    if (dt.Columns.Contains("IsDefault"))
                    {
                        dr["IsDefault"] = vo.IsDefault;
                    }
                    if (dt.Columns.Contains("EditOperate"))
                    {
                        dr["EditOperate"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/modify.png")); ;
                    }
                    if (dt.Columns.Contains("DelOperate"))
                    {
                        if (vo.IsDefault == "1")
                        {
                            // Default addresses get a blank image instead of a delete icon,
                            // matching the check in CellMouseUp that refuses to delete them.
                            dr["DelOperate"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png")); ;
                        }
                        else
                        {

                            dr["DelOperate"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/delete.png")); ;
                        }
                    }
                    // The row is added only after all of its fields are set; a failure midway
                    // drops the current row.
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // An exception, for example a missing image file or a value that does not fit the
                // column type, stops the loop. Rows already added are kept and returned.
                UserInfoMemoryData.GetInstance().UserInfoLogger.Error("根据收货地址数据集生成DataTable出错：" + ex.Message);
            }
            return dt;
        }
        #endregion

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Closes the dialog with OK, the same result as clicking an address tile.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

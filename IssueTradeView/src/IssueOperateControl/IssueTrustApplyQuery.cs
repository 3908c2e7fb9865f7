/*
 * Shows trust applications in a grid, with a filter panel for commodity code and name and a revoke
 * action in the last grid column. FillData takes the query result list, turns it into a DataTable
 * through GetIssueTrustApplyData and binds it with the inherited BindingData. CreateSql writes the
 * filter text into the shared sql field, and the search, reset and fill paths all refresh it
 * before binding. Clicking the last column of a row whose status text matches status 0 asks for
 * confirmation and then starts an asynchronous revoke. Its callback is marshalled onto the main
 * form's synchronization context, which shows the outcome and re-runs the query. AddTotalRows
 * keeps at most one summary row at the bottom of the bound view.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService;
using IssueService.VO;
using IssueService.VO.IssueOperateVO;
using IssueTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// 托管申请查询
    /// </summary>
    public partial class IssueTrustApplyQuery : IssueDataQueryAbstract
    {
        #region 托管申请查询
        public IssueTrustApplyQuery(IssueTrade mainForm)
        {
            // InitializeComponent runs first because every later step reads controls it creates,
            // and it also sets Name, which SetControlStyle uses as a dictionary key.
            this.InitializeComponent();
            this.issueTrade = mainForm;
            // The grid and node name are stored in inherited fields before the column setup and
            // styling calls that follow.
            this.currentDgv = this.dgvTrustApplyQuery;
            this.nodeName = "IssueTrustapplyQuery";
            this.SetColor();
            //初始化列显示
            this.InitColumnInfo("IssueTrustapplyQuery.ini", "IssueTrustapplyQuery");
            //设置DataGridView样式
            IssueTradeView.Handle.DataGridViewCommon.SetDgvStyle(this.dgvTrustApplyQuery);
            this.SetControlStyle();
            // Replaces the designer's fixed label and button captions with strings from the shared
            // resource manager.
            SetTextInfo();
        }
        protected override void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            ForeColor = SYSCommon.Library.SysColors.ForeColor;
            IssueTradeView.Handle.ControlColorSet.SetColor(tbCommodityID);//文本框
            IssueTradeView.Handle.ControlColorSet.SetColor(tbCommodityName);//文本框
            this.btnSearch.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnSearch.ForeColor = SYSCommon.Library.SysColors.FormTopForColor;
            this.btnSearch.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            this.btnSearch.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnReset.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            // This second assignment to btnReset.BackColor replaces the one above, so the reset
            // button ends up with the refresh-button background.
            this.btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }
        /// <summary>
        /// 设置文本
        /// </summary>
        private void SetTextInfo()
        {
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }
        protected override void SetControlStyle()
        {
            // Sizes are rescaled first; the repositioning below then uses the new heights.
            Library.FormStyleConfig.SetSubControlSize(this, Library.FormStyleConfig.controlStyleDic[Name], Library.FormStyleConfig.queryFontScaleX);
            // Centres the code label vertically in the filter panel with integer division, e.g.
            // panel 42 and label 17 give 21 - 8 = 13.
            this.lbCommodityID.Location = new Point(this.lbCommodityID.Location.X, this.pnlFilter.Height / 2 - this.lbCommodityID.Height / 2);
            // Each following control is positioned from a control placed on an earlier line, so
            // these lines chain from lbCommodityID and their order matters.
            this.lbCommodityName.Location = new Point(this.lbCommodityName.Location.X, Library.FormStyleConfig.CalculateY(this.lbCommodityID, lbCommodityName.Height));
            this.tbCommodityID.Location = new Point(this.tbCommodityID.Location.X, Library.FormStyleConfig.CalculateY(this.lbCommodityID, tbCommodityID.Height));
            this.tbCommodityName.Location = new Point(this.tbCommodityName.Location.X, Library.FormStyleConfig.CalculateY(this.lbCommodityName, tbCommodityName.Height));
            this.btnSearch.Location = new Point(this.btnSearch.Location.X, Library.FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            this.btnReset.Location = new Point(this.btnReset.Location.X, Library.FormStyleConfig.CalculateY(this.btnSearch, btnReset.Height));
        }
        /// <summary>
        /// 托管申请数据绑定
        /// </summary>        
        internal override void FillData(object o)
        {
            // A null or non-list argument leaves result null, and GetIssueTrustApplyData then
            // returns a table with columns but no rows.
            List<IssueTrustapplyQueryResultCollectionVO> result = o as List<IssueTrustapplyQueryResultCollectionVO>;
            // Rebuilds the filter from the current text boxes so that newly arrived data is bound
            // with the filter the user sees.
            this.CreateSql();
            //绑定表格
            this.dataTable = this.GetIssueTrustApplyData(result);
            this.BindingData("CommodityID");
        }
        /// <summary>
        /// 黄金托管申请填充
        /// </summary>        
        private DataTable GetIssueTrustApplyData(List<IssueTrustapplyQueryResultCollectionVO> resultList)
        {
            DataTable dt = new DataTable("IssueTrustApply");
            try
            {
                // Columns come from CreateDataTable, and each field below is copied only if its
                // column exists, so the column set decides which values are kept.
                this.CreateDataTable(dt);
                if (resultList == null || resultList.Count == 0)
                {
                    return dt;
                }
                foreach (IssueTrustapplyQueryResultCollectionVO result in resultList)
                {
                    DataRow row = dt.NewRow();
                    if (dt.Columns.Contains("ApplyID"))
                    {
                        row["ApplyID"] = result.ApplyID;
                    }
                    if (dt.Columns.Contains("CommodityID"))
                    {
                        row["CommodityID"] = result.CommodityID;
                    }
                    if (dt.Columns.Contains("CommodityName"))
                    {
                        // The name comes from the commodity collection by ID and falls back to
                        // "--" when the collection is null or lacks the ID.
                        if (IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection() != null && IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection().ContainsKey(result.CommodityID))
                            row["CommodityName"] = IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection()[result.CommodityID].CommodityName;
                        else
                            row["CommodityName"] = "--";
                    }
                    if (dt.Columns.Contains("ApplyQty"))
                    {
                        row["ApplyQty"] = result.ApplyQty;
                    }
                    if (dt.Columns.Contains("ActualCheckedQty"))
                    {
                        row["ActualCheckedQty"] = result.ActualCheckedQty;
                    }
                    if (dt.Columns.Contains("TrustStartDate"))
                    {
                        row["TrustStartDate"] = result.TrustStartDate;
                    }
                    if (dt.Columns.Contains("TrustEndDate"))
                    {
                        row["TrustEndDate"] = result.TrustEndDate;
                    }
                    if (dt.Columns.Contains("TrustFee"))
                    {
                        row["TrustFee"] = result.TrustFee;
                    }
                    if (dt.Columns.Contains("OverdueFee"))
                    {
                        row["OverdueFee"] = result.OverdueFee;
                    }
                    if (dt.Columns.Contains("Status"))
                    {
                        // The raw status is turned into display text, so the grid holds text
                        // rather than the number; the click and hover handlers therefore compare
                        // against the status-0 text.
                        row["Status"] = ResourceFields.TrustApplyQueryStatue[result.Status];
                    }
                    if (dt.Columns.Contains("WareHouseID"))
                    {
                        row["WareHouseID"] = result.WareHouseID;
                    }
                    if (dt.Columns.Contains("WareHouseName"))
                    {
                        row["WareHouseName"] = result.WarehouseName;
                    }
                    if (dt.Columns.Contains("CreateTime"))
                    {
                        row["CreateTime"] = result.CreateTime;
                    }
                    if (dt.Columns.Contains("AuditDate"))
                    {
                        row["AuditDate"] = result.AuditDate;
                    }
                    if (dt.Columns.Contains("TrustPrice"))
                    {
                        row["TrustPrice"] = result.TrustPrice;
                    }
                    if (dt.Columns.Contains("PurchaseQty"))
                    {
                        row["PurchaseQty"] = result.PurchaseQty;
                    }
                    if (dt.Columns.Contains("BackPaymentStatus"))
                    {
                        // Payment statuses are also mapped through ResourceFields tables, keyed by
                        // the raw value.
                        row["BackPaymentStatus"] = ResourceFields.BackPaymentStatus[result.BackPaymentStatus];
                    }
                    if (dt.Columns.Contains("TrustFeePayDate"))
                    {
                        row["TrustFeePayDate"] = result.TrustFeePayDate;
                    }
                    if (dt.Columns.Contains("TrustFeePayStatus"))
                    {
                        row["TrustFeePayStatus"] = ResourceFields.TrustFeePayStatus[result.TrustFeePayStatus];
                    }
                    // Always writes the Operate cell, so every row gets an image whatever its
                    // status.
                    this.AddOperateBtn(result.Status, row);
                    dt.Rows.Add(row);
                }
            }
            catch (Exception exp)
            {
                // Any error is only logged, and the table returned below keeps the rows already
                // added.
                IssueMemoryData.GetInstance().IssueLogger.Error("托管申请程序集生成datatable出错：" + exp.Message);
            }
            return dt;
        }
        /// <summary>
        /// 添加操作按钮列
        /// </summary>
        /// <param name="status">状态，0时可撤销</param>
        /// <param name="row"></param>
        private void AddOperateBtn(short status, DataRow row)
        {
            switch (status)
            {
                // Only status 0 gets the resized revoke image; this matches the status check in
                // the click handler.
                case 0:
                    row["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Revoke.png"));

                    break;
                default:
                    // Other statuses get a transparent image so the column still holds an image in
                    // every row.
                    row["Operate"] = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png");
                    break;
            }
        }
        /// <summary>
        /// 添加合计行
        /// </summary>
        protected override void AddTotalRows(DataView dataView, DataGridView dgv)
        {
            try
            {
                // The summary row is recognised by the Totalize text in CommodityID; when it is
                // last it is removed directly, otherwise every row is scanned.
                if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == Library.ResourceFields.Totalize)
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }
                else
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        if (dataView[i].Row["CommodityID"].ToString() == Library.ResourceFields.Totalize)
                        {
                            dataView.AllowDelete = true;
                            dataView.Delete(i);
                        }
                    }
                }
                // The summary is only built when more than one row remains after any old summary
                // row is removed, so it is never summed into itself.
                if (dataView.Count > 1)
                {
                    // AllowNew must be on for AddNew below to add a row to the view.
                    dataView.AllowNew = true;
                    long applyQty = 0;
                    double trF = 0;
                    double dF = 0;
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // Sums are taken over the view's rows, which can be fewer than the table's
                        // rows, and read through ToString; a value that doesn't parse throws and
                        // is caught below.
                        applyQty += long.Parse(dataView[i].Row["ApplyQty"].ToString());
                        trF += double.Parse(dataView[i].Row["TrustFee"].ToString());
                        dF += double.Parse(dataView[i].Row["OverdueFee"].ToString());                       
                    }
                    DataRowView view = dataView.AddNew();
                    view["CommodityID"] = Library.ResourceFields.Totalize;
                    // AddNew has already counted the new row, so three data rows give Count 4 and
                    // "共3条".
                    view["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                    view["ApplyQty"] = applyQty;
                    view["TrustFee"] = trF;
                    view["OverdueFee"] = dF;
                    // The summary row gets the transparent image so it shows no revoke icon.
                    view["Operate"] = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png");
                }
            }
            catch (Exception exp)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("添加托管申请合计行出错：" + exp.Message);
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询托管申请
        /// </summary>
        internal override void DataQuery()
        {
            // Hands the request to the main form's query object; this method returns nothing to
            // this control.
            this.issueTrade.queryData.IssueTrustApplyQuery();
        }
        /// <summary>
        /// datagridview鼠标单击
        /// </summary>        
        private void dgvTrustApplyQuery_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Reacts only to data cells in the last column, which holds the Operate image; a
                // negative index is the header or row header.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == this.dgvTrustApplyQuery.Columns.Count - 1)
                {
                    DataView dataView = this.dgvTrustApplyQuery.DataSource as DataView;
                    DataRowView dataRowView = dataView[e.RowIndex];
                    // Compares display text against the status-0 text, matching the rule in
                    // AddOperateBtn.
                    if (dataRowView["Status"].ToString() == Library.ResourceFields.TrustApplyQueryStatue[0])
                    {
                        if (DialogResult.OK == MyMessageBox.Show("确定要撤销托管申请吗？",
                                    "提示", MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Asterisk, Library.ResourceFields.IconLabel))
                        {
                            // A new service is created for each revoke, and the field keeps only
                            // the most recent one.
                            this.issueTrustapplyRevokeService = new IssueService.Service.IssueOperateService.IssueTrustapplyRevokeService();
                            IssueTrustapplyRevokeConditionVO issueTrustapplyRevokeConditionVO = new IssueTrustapplyRevokeConditionVO();
                            // Only the application ID from the clicked row is sent in the revoke
                            // request.
                            issueTrustapplyRevokeConditionVO.ApplyID = dataRowView["ApplyID"].ToString();
                            // The callback is handed to the service, which may run it on another
                            // thread, so it must marshal to the UI before touching controls.
                            WaitCallback waitBack = new WaitCallback(IssueTrustapplyRevokeCallback);
                            issueTrustapplyRevokeService.IssueTrustapplyRevokeByAsync(issueTrustapplyRevokeConditionVO, waitBack);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("鼠标点击托管计划撤销按钮出错：" + exp.Message);
            }
        }
        /// <summary>
        /// 托管计划撤销回调
        /// </summary>
        private void IssueTrustapplyRevokeCallback(Object o)
        {
            try
            {
                SendOrPostCallback de = new SendOrPostCallback(GetIssueTrustapplyRevoke);
                // Send runs GetIssueTrustapplyRevoke synchronously on the main form's context, so
                // the message boxes and re-query run there.
                issueTrade.synchronizationContest.Send(de, o);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("托管计划撤销回调:" + ex.Message);
            }
        }
        /// <summary>
        /// 显示托管计划撤销
        /// </summary>
        private void GetIssueTrustapplyRevoke(Object o)
        {
            IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO.IssueTrustapplyRevokeResponseVO result = o as IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO.IssueTrustapplyRevokeResponseVO;
            // A missing response or result is reported as a network timeout.
            if (result == null || result.Result == null)
            {
                MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, Library.ResourceFields.IconLabel);
            }
            else if (result.Result.RetCode < 0)
            {
                MyMessageBox.Show(result.Result.RetMessage, "提示", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, Library.ResourceFields.IconLabel);
            }
            else
            {
                MyMessageBox.Show("撤销托管申请成功",  "提示", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information, Library.ResourceFields.IconLabel);
                // On success the query is repeated so the revoked row's status and icon update.
                this.DataQuery();
            }
        }
        /// <summary>
        /// datagridview鼠标进入
        /// </summary>        
        private void dgvTrustApplyQuery_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the hand cursor only over the Operate cell of a row whose status text matches
            // status 0; every other cell gets the arrow.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == this.dgvTrustApplyQuery.Columns.Count - 1)
            {
                DataView dataView = this.dgvTrustApplyQuery.DataSource as DataView;
                DataRowView dataRowView = dataView[e.RowIndex];
                if (dataRowView["Status"].ToString() == ResourceFields.TrustApplyQueryStatue[0])
                    this.Cursor = Cursors.Hand;
                else
                    this.Cursor = Cursors.Arrow;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// datagridview鼠标移动
        /// </summary>
        private void dgvTrustApplyQuery_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewCellEventArgs e1 = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
            // Runs the enter logic again while the pointer moves, so the cursor keeps matching the
            // cell under it.
            this.dgvTrustApplyQuery_CellMouseEnter(null, e1);
        }
        /// <summary>
        /// datagridview鼠标离开
        /// </summary>
        public void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Resets the cursor only when leaving a data cell of the last column; currentDgv is
            // this grid, set in the constructor.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == currentDgv.Columns.Count - 1)
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// 查询按钮
        /// </summary>        
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.CreateSql();
            // The filter is rebuilt before the refresh so it uses the current text boxes.
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }
        /// <summary>
        /// 生成sql
        /// </summary>
        private void CreateSql()
        {
            // Starting with "1=1" lets each condition be added with " and ..." without checking
            // whether one came before it.
            this.sql = "1=1";
            if (!string.IsNullOrEmpty(this.tbCommodityID.Text))
            {
                // Quotes are doubled inside the quoted literal, e.g. AU'1 gives "1=1 and
                // CommodityID='AU''1'"; the match is exact, not partial.
                this.sql += string.Format(" and CommodityID='{0}'", this.tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(this.tbCommodityName.Text))
            {
                this.sql += string.Format(" and CommodityName='{0}'", this.tbCommodityName.Text.Replace("'", "''"));
            }
        }
        /// <summary>
        /// 内存数据查询
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Rebinds the table already held in memory without sending a new query.
            this.BindingData("CommodityID");
        }
       
        #endregion        
        /// <summary>
        /// 重置按钮
        /// </summary>        
        private void btnReset_Click(object sender, EventArgs e)
        {
            this.tbCommodityID.Text = string.Empty;
            this.tbCommodityName.Text = string.Empty;
            // Sets the filter directly to the value CreateSql would build from empty text boxes.
            this.sql = "1=1";
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }
    }
}

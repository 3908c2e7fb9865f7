/*
 * Shows ratio-assignment records in a read-only grid with a filter bar above it. Result lists
 * passed to FillData become a DataTable whose columns come from the ini column setup, and the
 * table is bound with AssignID. The commodity ID and name boxes are turned into a filter string
 * held in the base-class sql field, which searching, resetting and filling all rebuild. In the
 * last grid column, rows whose status equals the first AssignStatus entry show a confirm image and
 * a hand cursor. Clicking such a cell opens an assignment dialog and re-queries on OK; confirm
 * responses are marshalled to the UI thread and reported in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using CommunicateInterface.Zenvovel.VO.XmlVO;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

using IssueService;
using IssueService.Service.IssueOperateService;

using IssueTradeView.Handle;
using IssueTradeView.Library;

using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using SYSCommon.Library;


namespace IssueTradeView.IssueOperateControl
{
    public partial class IssueRatioAssignQuery : IssueDataQueryAbstract
    {
        private IssueRatioassignSureService issueRatioassignSureService;

        /// <summary>
        /// InitializeComponent must run first so the grid exists before it is stored in currentDgv.
        /// nodeName is set before column setup, colours and style, and SetTextInfo runs last so
        /// resource strings replace the designer's Chinese captions.
        /// </summary>
        public IssueRatioAssignQuery(IssueTrade mainForm)
        {
            InitializeComponent();
            currentDgv = dgvIssueRatioAssignQuery;
            issueTrade = mainForm;
            nodeName = "IssueratioassignQuery";
            SetColor();
            InitColumnInfo("IssueratioassignQuery.ini", "IssueratioassignQuery");
            DataGridViewCommon.SetDgvStyle(dgvIssueRatioAssignQuery);
            SetControlStyle();
            SetTextInfo();
        }

        /// <summary>
        /// Each button's mouse-down colour is set to its normal back colour, so pressing shows no
        /// colour change; only hovering does.
        /// </summary>
        protected override void SetColor()
        {
            BackColor = SysColors.IssueDgvBackColor;
            ForeColor = SysColors.ForeColor;
            ControlColorSet.SetColor(tbCommodityID);
            ControlColorSet.SetColor(tbCommodityName);
            btnSearch.ForeColor = SysColors.ButtonForeColor;
            btnSearch.BackColor = SysColors.SelectButtonBackColor;
            btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            btnReset.ForeColor = SysColors.ButtonForeColor;
            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }

        private void SetTextInfo()
        {
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");

            btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            // Scales child controls with the style entry found under this control's Name, which
            // the designer sets to "IssueRatioAssignQuery".
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[Name], FormStyleConfig.queryFontScaleX);
            // Centres the ID label vertically in the filter bar; with the designer sizes the bar
            // is 28 high and the label 17, giving 28/2 - 17/2 = 14 - 8 = 6 with integer division.
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            // Each following control is aligned against the one placed just before it, so this
            // order matters: moving a line would align a control to a position not yet adjusted.
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            tbCommodityID.Location = new Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            tbCommodityName.Location = new Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));
            btnSearch.Location = new Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnReset.Height));
        }

        internal override void FillData(object o)
        {
            // A null or non-list argument becomes null here, which GetIssueRatioAssignData turns
            // into an empty table rather than an error.
            List<IssueRatioassignQueryResultCollectionVO> data = o as List<IssueRatioassignQueryResultCollectionVO>;
            // Rebuilds the filter from the current text boxes so newly arrived data is bound with
            // whatever the user has typed.
            CreateSql();
            dataTable = GetIssueRatioAssignData(data);
            BindingData("AssignID");
        }

        /// <summary>
        /// CreateDataTable defines the columns, so every field is copied only when a column of that
        /// name exists. Any exception is logged and the table built so far is returned, so rows
        /// after a failing record are dropped while earlier rows stay.
        /// </summary>
        private DataTable GetIssueRatioAssignData(List<IssueRatioassignQueryResultCollectionVO> resultList)
        {
            DataTable tempTable = new DataTable();
            try
            {
                CreateDataTable(tempTable);
                // Null or empty input still returns a table with all columns, so the grid shows
                // headers and no rows.
                if (resultList == null || resultList.Count == 0)
                {
                    return tempTable;
                }
                foreach (IssueRatioassignQueryResultCollectionVO ratioassignResultVO in resultList)
                {
                    DataRow tempRow = tempTable.NewRow();

                    if (tempTable.Columns.Contains("AssignID"))
                    {
                        tempRow["AssignID"] = ratioassignResultVO.AssignID;
                    }
                    if (tempTable.Columns.Contains("AssignPlanID"))
                    {
                        tempRow["AssignPlanID"] = ratioassignResultVO.AssignPlanID;
                    }
                    if (tempTable.Columns.Contains("CommodityID"))
                    {
                        tempRow["CommodityID"] = ratioassignResultVO.CommodityID;
                    }
                    if (tempTable.Columns.Contains("CommodityName"))
                    {
                        // The commodity name is looked up in the shared commodity collection by
                        // ID; when the collection is null or lacks the ID the cell shows "--".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(ratioassignResultVO.CommodityID))
                        {
                            tempRow["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[ratioassignResultVO.CommodityID].CommodityName;
                        }
                        else
                        {
                            tempRow["CommodityName"] = "--";
                        }
                    }
                    if (tempTable.Columns.Contains("RegistDate"))
                    {
                        tempRow["RegistDate"] = ratioassignResultVO.RegistDate;
                    }
                    // The RadioStartDate and RadioEndDate columns are filled from StartDate and
                    // EndDate.
                    if (tempTable.Columns.Contains("RadioStartDate"))
                    {
                        tempRow["RadioStartDate"] = ratioassignResultVO.StartDate;
                    }
                    if (tempTable.Columns.Contains("RadioEndDate"))
                    {
                        tempRow["RadioEndDate"] = ratioassignResultVO.EndDate;
                    }
                    if (tempTable.Columns.Contains("RatioPrice"))
                    {
                        tempRow["RatioPrice"] = ratioassignResultVO.RatioPrice;
                    }
                    if (tempTable.Columns.Contains("PlanAssignQty"))
                    {
                        tempRow["PlanAssignQty"] = ratioassignResultVO.PlanAssignQty;
                    }
                    if (tempTable.Columns.Contains("AssignQty"))
                    {
                        tempRow["AssignQty"] = ratioassignResultVO.AssignQty;
                    }
                    if (tempTable.Columns.Contains("PlanAssignPayout"))
                    {
                        tempRow["PlanAssignPayout"] = ratioassignResultVO.PlanAssignPayout;
                    }
                    if (tempTable.Columns.Contains("FrozenAssignPayment"))
                    {
                        tempRow["FrozenAssignPayment"] = ratioassignResultVO.FrozenAssignPayment;
                    }
                    if (tempTable.Columns.Contains("AssignPayment"))
                    {
                        tempRow["AssignPayment"] = ratioassignResultVO.AssignPayment;
                    }
                    if (tempTable.Columns.Contains("PlanAssignFee"))
                    {
                        tempRow["PlanAssignFee"] = ratioassignResultVO.PlanAssignFee;
                    }
                    if (tempTable.Columns.Contains("FrozenAssignFee"))
                    {
                        tempRow["FrozenAssignFee"] = ratioassignResultVO.FrozenAssignFee;
                    }
                    if (tempTable.Columns.Contains("AssignFee"))
                    {
                        tempRow["AssignFee"] = ratioassignResultVO.AssignFee;
                    }
                    if (tempTable.Columns.Contains("Type"))
                    {
                        // Type and isAssign codes are replaced by display text from
                        // ResourceFields, so these columns hold text, and the click and cursor
                        // handlers compare that text, not the numeric code.
                        tempRow["Type"] = ResourceFields.AssignType[ratioassignResultVO.Type];
                    }
                    if (tempTable.Columns.Contains("isAssign"))
                    {
                        tempRow["isAssign"] = ResourceFields.AssignStatus[ratioassignResultVO.isAssign];
                    }
                    if (tempTable.Columns.Contains("CreateTime"))
                    {
                        tempRow["CreateTime"] = ratioassignResultVO.CreateTime;
                    }
                    // Operate is written without a Contains check, so the column setup must
                    // include it; without it every row throws and the table comes back empty.
                    AddOperate(tempRow, ratioassignResultVO.isAssign);
                   
                    tempTable.Rows.Add(tempRow);
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售数据集生成datatable出错： " + ex.Message);
            }
            return tempTable;
        }

        /// <summary>
        /// Status 0 gets the resized Sure image that marks a row as actionable; 1 and any other
        /// value get a transparent image. Each call loads a new Bitmap from the skin folder, so a
        /// missing file throws into the caller's catch.
        /// </summary>
        private void AddOperate(DataRow row, short isAssign)
        {
            switch (isAssign)
            {
                case 0:
                    row["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Sure.png"));
                    break;
                case 1:
                    row["Operate"] = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png");
                    break;
                default:
                    row["Operate"] = new Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Transparent.png");
                    break;
            }
        }

        internal override void DataQuery()
        {
            // Asks the main form's query object to run the ratio-assignment query again.
            issueTrade.queryData.IssueRatioAssignQuery();
        }

        private void dgvIssueRatioAssignQuery_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report index -1 and are skipped; only the last column, where the
            // Operate image is expected, reacts to clicks.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0) && (e.ColumnIndex == dgvIssueRatioAssignQuery.Columns.Count - 1))
            {
                // The row index is read through the bound DataView so it matches the row as
                // displayed after sorting or filtering.
                DataView dv = dgvIssueRatioAssignQuery.DataSource as DataView;
                // Only rows whose status text equals AssignStatus[0], the status AddOperate gives
                // the Sure image, open the dialog.
                if (dv[e.RowIndex].Row["isAssign"].ToString() != ResourceFields.AssignStatus[0])
                {
                    return;
                }
                DataRow tempRow = dv[e.RowIndex].Row;

                IssueTradeView.OperateDialogForm.IssueRatioAssign issueRatioassign = new OperateDialogForm.IssueRatioAssign(tempRow, issueTrade);

                // The list is refreshed only when the dialog returns OK; cancelling leaves the
                // grid unchanged.
                if (issueRatioassign.ShowDialog() == DialogResult.OK)
                {
                    DataQuery();
                }
            }
        }

        private void IssueRatioAssignSureCallback(object o)
        {
            try
            {
                SendOrPostCallback temp = new SendOrPostCallback(GetIssueRatioAssignSureInfo);
                // Send runs GetIssueRatioAssignSureInfo on the main form's UI context and blocks
                // the calling thread until it finishes, so message boxes are shown from the UI
                // thread.
                issueTrade.synchronizationContest.Send(temp, o);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售确认回调出错： " + ex.Message);
            }
        }

        private void GetIssueRatioAssignSureInfo(object o)
        {
            IssueRatioassignSureResponseVO issueRatioassignSureResponseVO = o as IssueRatioassignSureResponseVO;
            // A missing response or missing result is reported as a network timeout.
            if (issueRatioassignSureResponseVO == null || issueRatioassignSureResponseVO.Result == null)
            {
                MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            ResultVO resultVo = issueRatioassignSureResponseVO.Result;
            // A negative RetCode shows the server's message and skips the refresh; zero or
            // positive counts as success and re-queries.
            if (resultVo.RetCode < 0)//发行业务查询错误信息
            {
                MyMessageBox.Show(resultVo.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            MyMessageBox.Show("比例配售成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
            DataQuery();
        }

        private void dgvIssueRatioAssignQuery_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows a hand cursor only over an actionable Operate cell; over other rows in that
            // column the cursor is left as it is, and anywhere else it goes back to an arrow.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0) && (e.ColumnIndex == dgvIssueRatioAssignQuery.Columns.Count - 1))
            {
                DataView dv = dgvIssueRatioAssignQuery.DataSource as DataView;
                if (dv[e.RowIndex].Row["isAssign"].ToString() == ResourceFields.AssignStatus[0])
                {
                    Cursor = Cursors.Hand;
                }
            }
            else
            {
                Cursor = Cursors.Arrow;
            }
        }

        private void dgvIssueRatioAssignQuery_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving an Operate cell always restores the arrow, so moving from an actionable row
            // to a non-actionable one does not keep the hand.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0) && (e.ColumnIndex == dgvIssueRatioAssignQuery.Columns.Count - 1))
            {
                Cursor = Cursors.Arrow;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            CreateSql();
            // Reloads with the configured refresh interval after the filter has been rebuilt.
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        private void CreateSql()
        {
            // Starting with "1=1" lets every condition be appended with " and " whether or not an
            // earlier one was added.
            sql = "1=1";
            if (!String.IsNullOrEmpty(tbCommodityID.Text))
            {
                // Single quotes are doubled so the typed text stays inside the quoted literal;
                // O'Neil becomes 'O''Neil'. Matching is exact equality, not a partial match.
                sql += String.Format(" and CommodityID='{0}'", tbCommodityID.Text.Replace("'", "''"));
            }
            if (!String.IsNullOrEmpty(tbCommodityName.Text))
            {
                sql += String.Format(" and CommodityName='{0}'", tbCommodityName.Text.Replace("'", "''"));
            }
        }

        internal override void MemoryDataQuery()
        {
            // Rebinds the table already held in memory without sending a new query.
            BindingData("AssignID");
        }

        private void dgvIssueRatioAssignQuery_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewCellEventArgs mouseEnter = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
            // Re-running the enter logic on every move keeps the cursor correct when the pointer
            // stays inside one cell while the data under it changes.
            dgvIssueRatioAssignQuery_CellMouseEnter(dgvIssueRatioAssignQuery, mouseEnter);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            tbCommodityID.Text = string.Empty;
            tbCommodityName.Text = string.Empty;
            // Clears the filter directly instead of calling CreateSql, giving the same "1=1"
            // result now that both boxes are empty.
            sql = "1=1";
            ButtonRefreshData(Config.ButtonRefreshTime);
        }
    }
}

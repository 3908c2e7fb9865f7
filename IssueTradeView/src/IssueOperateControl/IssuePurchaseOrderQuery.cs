/*
 * Shows a grid of purchase order records, filters it by commodity code and name, and lets the user
 * revoke a pending order from the grid's last column. DataQuery asks issueTrade.queryData for
 * records, and the result comes back through FillData. FillData rebuilds the filter string in sql,
 * turns the result list into dataTable, and binds it with BindingData. AddTotalRows keeps one
 * summary row at the bottom of a view. A revoke goes from a confirmed click to an async service
 * call, then a callback that hops to issueTrade's synchronization context, shows the outcome, and
 * queries again.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService;
using IssueService.Service.IssueOperateService;
using IssueService.VO.IssueOperateVO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SYSCommon;
using SYSCommon.Library;
using System.Threading;


namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// 申购记录查询类
    /// </summary>
    public partial class IssuePurchaseOrderQuery : IssueDataQueryAbstract
    {
        #region ==========字段变量==========
        /// <summary>
        /// Revoke service, replaced by a new instance on every confirmed revoke click and used only
        /// to send that one request.
        /// </summary>
        IssueDeletepurchaseService issueDeletepurchaseService;
        #endregion

        #region ==========构造函数==========
        public IssuePurchaseOrderQuery(IssueTrade trade)
        {
            // Must run first: every later step in the constructor touches the controls created
            // here.
            InitializeComponent();

            // currentDgv is set before the style and column setup calls below, and
            // dgv_CellMouseLeave reads it later, so it must point at this control's grid.
            issueTrade = trade;
            currentDgv = dgvPurchaseOrderQuery;

            //每个控件的名称
            nodeName = "IssuePurchaseorderQuery";

            // Colours are applied before SetControlStyle, which rescales and moves the same
            // controls.
            SetColor();
            //dgv样式设置
            DataGridViewCommon.SetDgvStyle(this.dgvPurchaseOrderQuery);
            //初始化奇、偶、非交易时间下dgv的背景色和前景色
            InitColumnInfo("IssuePurchaseorderQuery.ini", "IssuePurchaseorderQuery");
            //设置控件大小和相对位置
            SetControlStyle();
            //设置文字信息
            SetTextInfo();
        }

        #endregion ==========构造函数==========

        #region ==========私有方法==========

        /// <summary>
        /// 设置控件色彩
        /// </summary>
        protected override void SetColor()
        {
            // Base colours come first; the calls below give the text boxes and the two buttons
            // their own colours.
            BackColor = SysColors.IssueDgvBackColor;
            ForeColor = SysColors.ForeColor;

            ControlColorSet.SetColor(this.tbCommodityID);
            ControlColorSet.SetColor(this.tbCommodityName);

            this.btnSearch.ForeColor = SysColors.ButtonForeColor;
            this.btnSearch.BackColor = SysColors.SelectButtonBackColor;
            this.btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            // The pressed colour is set to the normal back colour, so a pressed button shows no
            // change from its resting look.
            this.btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;

            this.btnReset.ForeColor = SysColors.ButtonForeColor;
            this.btnReset.BackColor = SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }

        /// <summary>
        /// 设置文字信息
        /// </summary>
        private void SetTextInfo()
        {
            // Replaces the fixed captions from the designer with strings from the shared resource
            // manager, looked up by key.
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        /// <summary>
        /// 设置控件的位置
        /// </summary>
        protected override void SetControlStyle()
        {
            //设置查询界面中内部控件的大小
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            //设置查询界面中内部的label标签布局
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            // Controls are chained so that CalculateY places each one relative to the control
            // before it. The first label is centred in the filter panel: at designer sizes, 40 / 2
            // - 17 / 2 = 20 - 8 = 12, using integer division.
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            tbCommodityID.Location = new Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            tbCommodityName.Location = new Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));

            // The buttons follow the same chain, with the search button placed from the name box
            // and the reset button from the search button.
            btnSearch.Location = new Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnReset.Height));
        }

        /// <summary>
        /// 填充申购记录查询数据
        /// </summary>
        /// <param name="o">返回的数据</param>
        internal override void FillData(object o)
        {
            // A value that is not this list type becomes null, and the builder below then returns
            // a table with its columns but no rows.
            List<IssuePurchaseorderQueryResultCollectionVO> tempList = o as List<IssuePurchaseorderQueryResultCollectionVO>;
            // The filter is rebuilt from the current text boxes before binding, so fresh server
            // data is shown with whatever filter the user has typed.
            CreateSql();
            dataTable = GetIssuePurchaseOrderData(tempList);
            BindingData("PurchaseID");
        }

        /// <summary>
        /// 获取申购记录的datatable
        /// </summary>
        /// <param name="resultList"></param>
        /// <returns></returns>
        private DataTable GetIssuePurchaseOrderData(List<IssuePurchaseorderQueryResultCollectionVO> resultList)
        {
            // Columns come from CreateDataTable, and every field below is written only if its
            // column exists, so the column setup decides which fields are filled.
            DataTable dt = new DataTable("PurchaseOrder");
            try
            {
                CreateDataTable(dt);

                // A null list still gives back the empty table with columns, so binding never
                // receives null.
                if (resultList == null) return dt;
                foreach (IssuePurchaseorderQueryResultCollectionVO _result in resultList)
                {
                    DataRow row = dt.NewRow();

                    if (dt.Columns.Contains("PurchaseID"))
                    {
                        row["PurchaseID"] = _result.PurchaseID;
                    }

                    if (dt.Columns.Contains("CommodityID"))
                    {
                        row["CommodityID"] = _result.CommodityID;
                    }

                    if (dt.Columns.Contains("CommodityName"))
                    {
                        // The name is looked up in the shared commodity collection by CommodityID.
                        // If the collection is missing or has no such key, the cell shows "--".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(_result.CommodityID))
                        {
                            row["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[_result.CommodityID].CommodityName;
                        }
                        else
                        {
                            row["CommodityName"] = "--";
                        }
                    }

                    if (dt.Columns.Contains("PurchaseStartDate"))
                    {
                        row["PurchaseStartDate"] = _result.StartDate;
                    }

                    if (dt.Columns.Contains("PurchaseEndDate"))
                    {
                        row["PurchaseEndDate"] = _result.EndDate;
                    }

                    if (dt.Columns.Contains("Status"))
                    {
                        // The numeric status is used as an index into PurchaseStatus, so the
                        // status text depends on the order of that array.
                        row["Status"] = ResourceFields.PurchaseStatus[(int)_result.Status];
                    }

                    if (dt.Columns.Contains("PurchasePrice"))
                    {
                        row["PurchasePrice"] = _result.OrderPrice;
                    }

                    if (dt.Columns.Contains("PurchaseQuantity"))
                    {
                        row["PurchaseQuantity"] = _result.OrderQuantity;
                    }

                    if (dt.Columns.Contains("TradeQty"))
                    {
                        row["TradeQty"] = _result.TradeQty;
                    }

                    if (dt.Columns.Contains("FrozenIssuePayment"))
                    {
                        row["FrozenIssuePayment"] = _result.FrozenIssuePayment;
                    }

                    if (dt.Columns.Contains("FrozenIssueFee"))
                    {
                        row["FrozenIssueFee"] = _result.FrozenIssueFee;
                    }

                    if (dt.Columns.Contains("IssuePayment"))
                    {
                        row["IssuePayment"] = _result.IssuePayment;
                    }

                    if (dt.Columns.Contains("IssueFee"))
                    {
                        row["IssueFee"] = _result.IssueFee;
                    }

                    if (dt.Columns.Contains("PurchaseTime"))
                    {
                        row["PurchaseTime"] = _result.OrderTime;
                    }

                    if (dt.Columns.Contains("WithdrawTime"))
                    {
                        row["WithdrawTime"] = _result.WithdrawTime;
                    }

                    // The row is added to the table inside this block, so it is kept only when
                    // both the Operate and IsPurchasing columns exist.
                    if (dt.Columns.Contains("Operate") && dt.Columns.Contains("IsPurchasing"))
                    {
                        // If a date string holds only a date, it parses to midnight of that day.
                        // AddDays(1) then keeps the whole end day inside the purchase window, so
                        // the window is start inclusive and end day inclusive.
                        DateTime startTime = DateTime.Parse(_result.StartDate);
                        DateTime endTime = DateTime.Parse(_result.EndDate);
                        if (Config.realTime >= startTime && Config.realTime < endTime.AddDays(1))
                        {
                            row["IsPurchasing"] = 1;
                            SetOperatorIamge(row, _result.Status);
                        }
                        else
                        {
                            row["IsPurchasing"] = 0;
                            // Outside the window, status 0 is passed so the row always gets the
                            // transparent image and cannot be revoked.
                            SetOperatorIamge(row, 0);
                        }
                        dt.Rows.Add(row);
                    }

                }
            }
            catch (Exception ExceGetIssuePurchaseOrderData)
            {
                // A failure here, such as an unparsable date, is only logged, and the rows added
                // so far are still returned.
                IssueMemoryData.GetInstance().IssueLogger.Error("申购记录数据集生成datatable出错：" + ExceGetIssuePurchaseOrderData.Message);
            }
            return dt;
        }

        /// <summary>
        /// 设置撤委托按钮的图片
        /// </summary>
        /// <param name="row"></param>
        /// <param name="status"></param>
        private void SetOperatorIamge(DataRow row, short status)
        {
            // Only status 1 gets the revoke icon. This matches the PurchaseStatus[1] check in the
            // click and mouse-enter handlers.
            switch (status)
            {
                case 1:
                    row["Operate"] = FormStyleConfig.ResizeImage(new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + @"Image/Revoke.png"));//撤委托
                    break;
                default:
                    // A transparent image is used instead of leaving the cell empty, so the image
                    // column always holds a Bitmap.
                    row["Operate"] = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + @"Image/Transparent.png");//添加透明图片
                    break;
            }
        }

        /// <summary>
        /// 根据view添加合计行
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="dgv"></param>
        protected override void AddTotalRows(DataView dataView, DataGridView dgv)
        {
            // Needs at least two rows. A single data row never gets a total.
            if (dataView == null || dataView.Count <= 1) return;
            try
            {
                // An old total row is removed first so that it is not added into the new sum. For
                // example, one data row plus an old total gives a count of 2; after the delete, 1
                // row is left and no new total is added.
                if (dataView[dataView.Count - 1].Row["CommodityID"].ToString() == ResourceFields.Totalize)
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }

                if (dataView.Count > 1)
                {
                    long OrderQuantity = 0;
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // The unboxing cast needs the cell to hold a long. Any other type throws,
                        // and the catch below logs it.
                        OrderQuantity += (long)dataView[i].Row["PurchaseQuantity"];
                    }

                    DataRowView insertRow = dataView.AddNew();
                    insertRow["CommodityID"] = ResourceFields.Totalize;
                    // Count already includes the row just added, so 1 is subtracted. With three
                    // data rows, Count is 4 and the text reads 共3条.
                    insertRow["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                    insertRow["PurchaseQuantity"] = OrderQuantity;
                    insertRow["Operate"] = new Bitmap(CommonMemoryData.GetInstance().SkinColorURL + @"Image/Transparent.png");//添加透明图片
                }
            }
            catch (Exception ExceAddRows)
            {
                // An error stops the total without being shown to the user; the view may then have
                // the old total deleted and no new one.
                IssueMemoryData.GetInstance().IssueLogger.Error("申购记录添加合计行出错：" + ExceAddRows.Message);
            }
        }
        #endregion ==========私有方法==========

        #region ==========实现抽象方法==========

        internal override void DataQuery()
        {
            // This only starts the request; the data arrives later through FillData.
            issueTrade.queryData.IssuePurchaseOrderQuery();
        }
        #endregion ==========实现抽象方法==========

        #region ==========事件处理==========
        /// <summary>
        /// 单击dgv撤委托事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件数据</param>
        private void dgvPurchaseOrderQuery_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The last column is the operate column. Clicks on headers (index -1) and on other
            // columns are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvPurchaseOrderQuery.Columns.Count - 1)
            {
                DataView dataview = dgvPurchaseOrderQuery.DataSource as DataView;
                // Only rows whose status text equals PurchaseStatus[1] can be revoked. The total
                // row has no status, so it stops here too.
                if (dataview[e.RowIndex].Row["Status"].ToString() != ResourceFields.PurchaseStatus[1])
                {
                    return;
                }
                // Rows outside the purchase window are skipped even when their status allows a
                // revoke.
                if (dataview[e.RowIndex].Row["IsPurchasing"].ToString() == "0")
                {
                    return;
                }
                DataRow row = dataview[e.RowIndex].Row;
                if (MyMessageBox.Show("您确定要撤销此委托吗","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,ResourceFields.IconLabel) == DialogResult.OK)
                {
                    issueDeletepurchaseService = new IssueDeletepurchaseService();
                    IssueDeletepurchaseConditionVO conditionVO = new IssueDeletepurchaseConditionVO();
                    // The revoke request is identified only by the PurchaseID taken from the
                    // underlying row, not by the grid position.
                    conditionVO.PurchaseID = row["PurchaseID"].ToString();

                    WaitCallback callback = new WaitCallback(IssueDeletePurchaseCallback);
                    // The call returns right away, and the response is delivered to
                    // IssueDeletePurchaseCallback.
                    this.issueDeletepurchaseService.IssueDeletepurchaseByAsync(conditionVO, callback);
                }
            }
        }

        /// <summary>
        /// 申购撤销回调
        /// </summary>
        /// <param name="o"></param>
        private void IssueDeletePurchaseCallback(object o)
        {
            try
            {
                SendOrPostCallback callback = new SendOrPostCallback(FillIssueDeletePurchase);
                // Send runs FillIssueDeletePurchase on issueTrade's synchronization context and
                // waits for it to finish, so the message boxes and the re-query run there and not
                // on the thread that called back.
                issueTrade.synchronizationContest.Send(callback, o);
            }
            catch (Exception ExceIssueDeletePurchaseCallback)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("申购撤销回调出错：" + ExceIssueDeletePurchaseCallback.Message);
            }
        }

        /// <summary>
        /// 申购撤销数据填充
        /// </summary>
        /// <param name="o">返回的数据</param>
        private void FillIssueDeletePurchase(object o)
        {
            IssueDeletepurchaseResponseVO IssueDeletepurchaseResponseVO = o as IssueDeletepurchaseResponseVO;
            // A missing response or a missing Result is reported as a network timeout.
            if (IssueDeletepurchaseResponseVO == null || IssueDeletepurchaseResponseVO.Result == null)
            {
                MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }
            // A negative RetCode means failure, and the server's message is shown. Zero or
            // positive counts as success.
            if (IssueDeletepurchaseResponseVO.Result.RetCode < 0)
            {
                MyMessageBox.Show("撤销委托失败: " + IssueDeletepurchaseResponseVO.Result.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                return;
            }

            MyMessageBox.Show("撤销委托成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
            // The list is fetched again so that the revoked order shows its new status.
            DataQuery();
        }

        /// <summary>
        /// dgv鼠标滑过事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件数据</param>
        private void dgvPurchaseOrderQuery_CellMouseEnter(object sender , DataGridViewCellEventArgs e)
        {
            // A hand cursor appears only over the operate cell of a revocable-status row. Over the
            // operate cell of any other row, the cursor is left as it was.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == dgvPurchaseOrderQuery.Columns.Count - 1)
            {
                DataView dataview = dgvPurchaseOrderQuery.DataSource as DataView;
                if (dataview[e.RowIndex].Row["Status"].ToString() == ResourceFields.PurchaseStatus[1])
                {
                    Cursor = Cursors.Hand;
                }
            }
            else
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// dgv鼠标滑动改变事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件数据</param>
        protected void dgv_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Runs the enter logic on every move, so the cursor keeps up while the pointer moves
            // within and between cells.
            DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
            dgvPurchaseOrderQuery_CellMouseEnter(null, args);
        }

        /// <summary>
        /// dgv鼠标离开改变事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件数据</param>
        public void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Resets the cursor only when leaving an operate cell. Other cells already get an
            // arrow from the enter logic.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.ColumnIndex == currentDgv.Columns.Count - 1)
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 申购记录查询按钮
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件数据</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt before the refresh so that the refresh uses the current text
            // box values.
            CreateSql();
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 生成过滤条件
        /// </summary>
        private void CreateSql()
        {
            // Starting with the always-true 1=1 lets each optional condition begin with " and".
            // Empty boxes leave just 1=1, which matches every row.
            sql = "1=1";
            if (!string.IsNullOrEmpty(tbCommodityID.Text))
            {
                // Doubling single quotes keeps typed apostrophes inside the quoted value. For
                // example, A'B becomes CommodityID='A''B'. Both conditions test exact equality,
                // not partial matches.
                sql += string.Format(" and CommodityID='{0}'", tbCommodityID.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(tbCommodityName.Text))
            {
                sql += string.Format(" and CommodityName='{0}'", tbCommodityName.Text.Replace("'", "''"));
            }
        }

        /// <summary>
        /// 本地查询
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Rebinds the data already held without calling DataQuery, so no new request is sent.
            BindingData("PurchaseID");
        }
        /// <summary>
        /// 重置按钮
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件数据</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            tbCommodityID.Text = string.Empty;
            tbCommodityName.Text = string.Empty;

            // Sets the same filter that CreateSql would build from the now-empty boxes.
            sql = "1=1";
            ButtonRefreshData(Config.ButtonRefreshTime);
        }
        #endregion ==========事件处理==========
    }
}

/*
 * Shows the user's pending orders in a grid and sends withdrawal requests for chosen orders.
 * Cached order data flows from MemoryDataQuery into FillData, which builds a DataSet in
 * GetOrderDataSet, filters it by the three combo boxes, sorts it by OrderNo descending, appends a
 * totals row in AddTotalRows and binds the resulting view to dgvUntrade. The withdraw buttons, the
 * double-click handler and the Z/X/C/V shortcuts each fill the shared orderList and call Revoke.
 * Revoke confirms the request, sends it asynchronously, and RevokeCallback marshals the reply onto
 * the UI thread, where GetRevokeResult summarises it. The filter handler re-filters the last built
 * dataSet without rebuilding it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using IssueTradeView.VO;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using SYSCommon.Library;
using IssueProtocol.Zenvovel;
using IssueService.Service;
using IssueService.VO;
using UtilCommon;

namespace IssueTradeView.IssueTradeControl
{
    public partial class UnTradeOrderQuery : DataQueryAbstract
    {
        /// <summary>
        /// Order numbers chosen for the next withdrawal; every withdraw path clears and refills it
        /// before calling Revoke, so it never carries entries over from an earlier request.
        /// </summary>
        private List<string> orderList = new List<string>();

        /// <summary>
        /// Created once in the constructor and reused for every withdrawal request this control
        /// sends.
        /// </summary>
        private OrderWithDrawService orderWithDrawService;

        public UnTradeOrderQuery(IssueTrade mainForm)
        {
            // InitializeComponent must run first, because InitForm and InitContextMenuStrip below
            // receive the grid and menu instances it creates.
            InitializeComponent();

            issueTrade = mainForm;

            InitForm(dgvUntrade);
            // nodeName and the ini file and section passed to InitColumnInfo use the same
            // "UnTradeOrder" key, so change them together.
            nodeName = "UnTradeOrder";
            // 初始化表格列
            InitColumnInfo("UnTradeOrder.ini", "UnTradeOrder");

            //若存在菜单则初始化右键菜单
            InitContextMenuStrip(contextMenuStripUnTrade);

            //初始化撤单服务
            orderWithDrawService = new OrderWithDrawService();

            // Resource texts replace the designer's literal captions. This matters for
            // BtnSelAll_Click, which compares the button text with ResourceFields labels.
            SetTextInfo();
            SetFont();
        }

        private void SetFont()
        {
            // All three filter combo boxes share one font object taken from
            // FormStyleConfig.FirmFont.
            cboCommodityID.Font = cboCommodityName.Font = cboBuySell.Font = FormStyleConfig.FirmFont;
        }

        protected override void SetColor()
        {
            // Applies the shared theme colours, then overrides the select-all, refresh and reset
            // buttons with their own button palettes. Those assignments follow the ControlColorSet
            // calls so that ControlColorSet cannot overwrite them.
            this.BackColor = SysColors.IssueDgvBackColor;
            this.ForeColor = SysColors.ForeColor;
            ControlColorSet.SetColor(cboBuySell);
            ControlColorSet.SetColor(cboCommodityID);
            ControlColorSet.SetColor(cboCommodityName);
            ControlColorSet.SetColor(btnSelAll);
            ControlColorSet.SetColor(btnRevoke);
            ControlColorSet.SetColor(btnRevokeAll);
            ControlColorSet.SetColor(btnRevokeBuy);
            ControlColorSet.SetColor(btnRevokeSell);
            ControlColorSet.SetColor(btnRevokeLast);

            btnSelAll.BackColor = SysColors.RefreshButtonBackColor;
            btnSelAll.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnSelAll.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;

            btnRefresh.ForeColor = SysColors.ButtonForeColor;
            btnRefresh.BackColor = SysColors.SelectButtonBackColor;
            btnRefresh.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnRefresh.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;

            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;

            // The scroll-bar styles are applied to the panel, because pnlContext has AutoScroll
            // enabled and it scrolls the whole filter bar and grid.
            DataGridViewCommon.SetScrollHStyle(pnlContext);
            DataGridViewCommon.SetScrollVStyle(pnlContext);
        }

        private void SetTextInfo()
        {
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            lbBuySell.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbBuySellQuery");
            btnSelAll.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSelAll");
            btnRevoke.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRevoke");
            btnRevokeAll.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRevokeAll");
            btnRevokeBuy.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRevokeBuy");
            btnRevokeSell.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRevokeSell");
            btnRevokeLast.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRevokeLast");
            btnRefresh.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");

            btnReset.Text =  IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            // Scales every child control first; the lines after it then re-centre each one
            // vertically within the filter bar, using the scaled sizes.
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            // The commodity-ID label is the anchor for vertical centring. With the designer sizes
            // (bar height 29, label height 12), Y = 14 - 6 = 8, and every other control is then
            // placed through CalculateY relative to this label.
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            cboCommodityID.Location = new Point(cboCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            cboCommodityName.Location = new Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            cboBuySell.Location = new Point(cboBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboBuySell.Height));
            btnSelAll.Location = new Point(btnSelAll.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnSelAll.Height));
            btnRevoke.Location = new Point(btnRevoke.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRevoke.Height));
            btnRevokeAll.Location = new Point(btnRevokeAll.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRevokeAll.Height));
            btnRevokeBuy.Location = new Point(btnRevokeBuy.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRevokeBuy.Height));
            btnRevokeSell.Location = new Point(btnRevokeSell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRevokeSell.Height));
            btnRevokeLast.Location = new Point(btnRevokeLast.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRevokeLast.Height));
            btnRefresh.Location = new Point(btnRefresh.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRefresh.Height));
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            lbBuySell.Location = new Point(lbBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbBuySell.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnReset.Height));
            // The reset button takes its corner radius from the main IssueTrade style entry rather
            // than from this control's own entry.
            btnReset.FilletRadius = FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;
            // The minimum scroll width is the right edge of the "revoke last" button plus a
            // 10-pixel margin. With the designer layout this is 856 + 87 + 10 = 953, so narrower
            // hosts get a horizontal scroll bar instead of clipping the button row.
            pnlContext.AutoScrollMinSize = new Size(btnRevokeLast.Location.X + btnRevokeLast.Width + 10, 0);
        }

        #region 数据查询

        /// <summary>
        /// 初始化LIST
        /// </summary>
        public override void InitFilter()
        {
            // Rebuilds all three lists from scratch, so repeated calls do not duplicate entries.
            cboCommodityID.Items.Clear();
            cboCommodityName.Items.Clear();
            cboBuySell.Items.Clear();

            // Index 0 of each combo is the "select all" entry. FillData and the filter handler
            // treat SelectedIndex 0 as "no filter" and only add a clause for indexes above 0.
            cboCommodityID.Items.Add(ResourceFields.SelectAll);
            cboCommodityName.Items.Add(ResourceFields.SelectAll);
            cboBuySell.Items.Add(ResourceFields.SelectAll);

            if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().Count > 0)
            {
                // IDs and names are added in the same pass and under the same condition, so index
                // n in cboCommodityID and cboCommodityName always refers to the same commodity.
                // cboBuySell_SelectedIndexChanged depends on this alignment when it mirrors one
                // combo's index onto the other.
                foreach (KeyValuePair<string, IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO.CommodityResultCollectionVO> item in CommodityCollectionHandle.GetCommodityCollection())
                {
                    // Only commodities whose CommodityStatus is 0 appear as filter choices.
                    if (item.Value.CommodityStatus == 0)
                    {
                        cboCommodityID.Items.Add(item.Key.ToString());
                        cboCommodityName.Items.Add(item.Value.CommodityName.ToString());
                    }
                }
            }

            // Only entries 1 and 2 of ResourceFields.BuySell are offered. These are the same
            // strings GetOrderDataSet writes into BuySellText, so the equality filter can match
            // them.
            cboBuySell.Items.AddRange(new string[] { ResourceFields.BuySell[1], ResourceFields.BuySell[2] });
            // Setting SelectedIndex fires SelectedIndexChanged, which re-filters dataSet if it has
            // already been built.
            cboCommodityID.SelectedIndex = 0;
            cboCommodityName.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        /// <summary>
        /// 为dgv填充数据
        /// </summary>
        internal override void FillData(object o)
        {
            // The argument must be a List<OrderResultCollectionVO>; any other type fails on this
            // cast.
            List<OrderResultCollectionVO> orderInfoList = ((List<OrderResultCollectionVO>)o);
            // "1=1" is an always-true seed, so each selected filter can simply be appended with "
            // and ...". Single quotes are doubled for the DataTable expression syntax; for example
            // a commodity ID of AB'C becomes CommodityID='AB''C'.
            String strFilter = "1=1";

            if (cboCommodityID.SelectedIndex > 0)
            {
                strFilter = strFilter + " and CommodityID='" + cboCommodityID.Text.ToString().Replace("'", "''") + "'";
            }

            if (cboCommodityName.SelectedIndex > 0)
            {
                strFilter = strFilter + " and CommodityName='" + cboCommodityName.Text.ToString().Replace("'", "''") + "'";
            }

            if (cboBuySell.SelectedIndex > 0)
            {
                strFilter = strFilter + " and BuySellText='" + cboBuySell.Text.ToString().Replace("'", "''") + "'";
            }

            // The result is stored in the inherited dataSet field, which is the source later
            // re-filtered by cboBuySell_SelectedIndexChanged.
            dataSet = GetOrderDataSet(orderInfoList, dicColumnInfo);

            if (dataSet != null)
            {
                // Newest order numbers come first. BtnRevokeLast_Click relies on this ordering
                // when it takes row 0.
                DataTable dateTable = DataGridViewCommon.DataTableSort(dataSet.Tables["OrderTable"], strFilter, "OrderNo", "Desc");
                if (dateTable
                    != null)
                {
                    // The totals row is appended to the sorted view before binding, so it is shown
                    // as the last grid row.
                    AddTotalRows(dateTable.DefaultView);
                    //排序完成后将数据绑定的表上
                    dgvUntrade.DataSource = dateTable.DefaultView;
                }

                // Runs after binding so that the read-only flags are set on the grid rows that now
                // exist.
                SetCheckBoxState();
            }
        }


        /// <summary>
        /// 将委托信息转化为DataSet
        /// </summary>
        /// <param name="OrderInfoList">委托信息</param>
        /// <returns>委托的DataSet</returns>
        private DataSet GetOrderDataSet(List<OrderResultCollectionVO> OrderInfoList, Dictionary<String, ColItemInfo> dictOrderColumnInfo)
        {
            // The dataset always contains an empty "OrderTable" even when no orders are supplied
            // or an exception occurs. FillData therefore never receives null from this method.
            DataSet ds = new DataSet();
            try
            {
                //设置数据表行为
                DataTable dt = new DataTable("OrderTable");
                //创建数据表结构
                CreateDataTable(dt);
                ds.Tables.Add(dt);

                //检查数量有效性，空则返回
                if (OrderInfoList == null || OrderInfoList.Count == 0)
                {
                    return ds;
                }

                DataRow row;
                for (int i = 0; i < OrderInfoList.Count; i++)
                {
                    OrderResultCollectionVO tradeInfo = OrderInfoList[i];
                    string commodityID = tradeInfo.CommodityID;

                    row = dt.NewRow();

                    // Each value is written only if CreateDataTable produced a column of that
                    // name, so the column layout decides which fields are filled.
                    if (dt.Columns.Contains("OrderNo"))
                    {
                        row["OrderNo"] = tradeInfo.OrderNo;
                    }

                    if (dt.Columns.Contains("OrderTime"))
                    {
                        row["OrderTime"] = tradeInfo.OrderTime;
                    }

                    if (dt.Columns.Contains("CommodityID"))
                    {
                        row["CommodityID"] = commodityID;
                    }

                    if (dt.Columns.Contains("CommodityName"))
                    {
                        // When the commodity is not in the collection, the name column shows "-".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(commodityID))
                        {
                            row["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[commodityID].CommodityName.ToString();
                        }
                        else
                        {
                            row["CommodityName"] = "-";
                        }
                        
                    }

                    if (dt.Columns.Contains("BuySellText"))
                    {
                        // BSFlag is used directly as the index into ResourceFields.BuySell, so
                        // flag 1 maps to entry 1 and flag 2 to entry 2, matching the filter
                        // choices.
                        row["BuySellText"] = ResourceFields.BuySell[tradeInfo.BSFlag];
                    }

                    if (dt.Columns.Contains("OrderPrice"))
                    {
                        row["OrderPrice"] = tradeInfo.OrderPrice;
                    }

                    if (dt.Columns.Contains("OrderQuantity"))
                    {
                        row["OrderQuantity"] = tradeInfo.OrderQuantity;
                    }

                    if (dt.Columns.Contains("BalanceQty"))
                    {
                        row["BalanceQty"] = tradeInfo.BalanceQty;
                    }

                    if (dt.Columns.Contains("StatusIndex"))
                    {
                        // Only orders with Status 1 or 2 are kept as pending. Any other status
                        // skips the row before it is added. This check only applies when a
                        // StatusIndex column exists.
                        if (tradeInfo.Status != 1 && tradeInfo.Status != 2)
                        {
                            continue;
                        }
                        row["StatusIndex"] = tradeInfo.Status;
                    }

                    if (dt.Columns.Contains("Status"))
                    {
                        // Status is 1-based while OrderStates is 0-based: status 1 maps to
                        // OrderStates[0] and status 2 to OrderStates[1]. SelAll_Click tests those
                        // same two entries.
                        row["Status"] = ResourceFields.OrderStates[tradeInfo.Status - 1];
                    }

                    if (dt.Columns.Contains("WithdrawTime"))
                    {
                        row["WithdrawTime"] = tradeInfo.WithdrawTime;
                    }

                    dt.Rows.Add(row);
                }

                return ds;
            }
            catch (Exception)
            {
                // On any exception the rows added so far stay in the table, so the grid can show a
                // partial list.
                return ds;
            }
        }

        /// <summary>
        /// Keeps at most one totals row. Any existing totals row, found by ResourceFields.Totalize
        /// in CommodityID, is removed first, and a fresh one is appended only when more than one
        /// row remains.
        /// </summary>
        protected override void AddTotalRows(DataView dataView)
        {
            // The fast path checks the last row, where this method appends the totals row.
            // Otherwise every row is scanned for one.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == ResourceFields.Totalize)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == ResourceFields.Totalize)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;

                // Summed as long. Each cast requires the cell to hold a boxed long, otherwise it
                // throws InvalidCastException. For example, quantities 10, 5 and 2 with balances
                // 4, 5 and 0 give totals of 17 and 9.
                long totalOrderQty = 0;
                long totalBalanceQty = 0;

                for (int i = 0; i < dataView.Count; i++)
                {
                    totalOrderQty += (long)dataView[i].Row["OrderQuantity"];
                    totalBalanceQty += (long)dataView[i].Row["BalanceQty"];
                }

                DataRowView totalRowView = dataView.AddNew();
                totalRowView["CommodityID"] = ResourceFields.Totalize;
                // dataView.Count already includes the new row here, so subtracting 1 gives the
                // number of order rows. For example, 3 orders produce "共3条".
                totalRowView["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                totalRowView["OrderQuantity"] = totalOrderQty;
                totalRowView["BalanceQty"] = totalBalanceQty;
            }
        }

        /// <summary>
        /// Handles all three filter combos. Choosing a commodity ID selects the matching name and
        /// vice versa; this works because InitFilter keeps both lists index-aligned. Mirroring the
        /// index fires this handler again for the other combo, which then sets the same index back
        /// without another change.
        /// </summary>
        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox currentbox = sender as ComboBox;
            string name = currentbox.Name;
            if ("cboCommodityID".Equals(name))
            {
                cboCommodityName.SelectedIndex = currentbox.SelectedIndex;
            }
            else if ("cboCommodityName".Equals(name))
            {
                cboCommodityID.SelectedIndex = currentbox.SelectedIndex;
            }

            // Same filter expression as FillData, but applied to the existing dataSet without
            // rebuilding it from order data.
            String filter = "1=1";

            if (cboCommodityID.SelectedIndex > 0)
            {
                filter = filter + "and CommodityID='" + cboCommodityID.Text.ToString().Replace("'", "''") + "'";
            }

            if (cboCommodityName.SelectedIndex > 0)
            {
                filter = filter + "and CommodityName='" + cboCommodityName.Text.ToString().Replace("'", "''") + "'";
            }

            if (cboBuySell.SelectedIndex > 0)
            {
                filter = filter + "and BuySellText='" + cboBuySell.Text.ToString().Replace("'", "''") + "'";
            }

            if (dataSet != null)
            {
                DataTable dateTable = DataGridViewCommon.DataTableSort(dataSet.Tables["OrderTable"], filter, "OrderNo", "Desc");
                if (dateTable
                    != null)
                {
                    AddTotalRows(dateTable.DefaultView);
                }
                //排序完成后将数据绑定的表上
                dgvUntrade.DataSource = dateTable.DefaultView;
            }
        }
        #endregion

        #region 刷新数据

        /// <summary>
        /// 查询数据
        /// </summary>
        internal override void DataQuery()
        {
            // Starts a fresh order query through the host form's queryData object.
            issueTrade.queryData.UntradeQuery();
        }

        /// <summary>
        /// 通过内存数据刷新数据
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Reads the cached user data instead of querying. If no user data exists, it logs an
            // error and leaves the grid unchanged.
            UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                return;
            }
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();
            // If the cache holds no order entry, FillData is not called and the grid keeps its
            // previous contents.
            if (userDataVO.HtDataInfo.ContainsKey(IssueService.Enum.EUserDataName.OrderData.ToString()))
            {
                orderInfoList = (List<OrderResultCollectionVO>)userDataVO.HtDataInfo[IssueService.Enum.EUserDataName.OrderData.ToString()];
                FillData(orderInfoList);
            }
        }

        /// <summary>
        /// 刷新按钮响应事件
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">事件参数</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Passes the configured refresh interval for the refresh button, together with a false
            // flag, to the inherited RefreshData.
            RefreshData(Config.ButtonRefreshTime,false);
        }

        #endregion

        private void dgvUntrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only columns whose SortMode is Programmatic are sorted here; other sort modes are
            // left to the grid.
            if (dgvUntrade.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                SortData(e.ColumnIndex);
            }
        }

        #region 撤单

        /// <summary>
        /// 逻辑全选
        /// </summary>
        private void SelAll_Click()
        {
            // With exactly one row there is no totals row, because AddTotalRows adds one only when
            // more than one row exists. That row is checked without a status test.
            if (dgvUntrade.Rows.Count == 1)
            {
                dgvUntrade.Rows[0].Cells[0].Value = true;
            }
            else if (dgvUntrade.Rows.Count > 1)
            {
                for (int i = 0; i < dgvUntrade.Rows.Count; i++)
                {
                    string orderState = dgvUntrade.Rows[i].Cells["Status"].Value.ToString();

                    if (dgvUntrade.Rows[i].Cells["CommodityID"].Value.ToString() == ResourceFields.Totalize)
                    {
                        continue;
                    }
                    else
                    {
                        // Only rows in the first two order states (status 1 or 2) are checked; any
                        // other row is explicitly unchecked.
                        if (orderState == ResourceFields.OrderStates[0] || orderState == ResourceFields.OrderStates[1])
                        {
                            dgvUntrade.Rows[i].Cells[0].Value = true;
                        }
                        else
                        {
                            dgvUntrade.Rows[i].Cells[0].Value = false;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 逻辑全不选
        /// </summary>
        private void SelNone_Click()
        {
            // Mirrors SelAll_Click: the single-row case has no totals row, and in larger grids the
            // totals row is skipped.
            if (dgvUntrade.Rows.Count == 1)
            {
                dgvUntrade.Rows[0].Cells[0].Value = false;
            }
            else if (dgvUntrade.Rows.Count > 1)
            {
                for (int i = 0; i < dgvUntrade.Rows.Count; i++)
                {
                    if (dgvUntrade.Rows[i].Cells["CommodityID"].Value.ToString() == ResourceFields.Totalize)
                    {
                        continue;
                    }
                    else
                    {
                        dgvUntrade.Rows[i].Cells[0].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// 双击事件调用的方法
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgvUntrade_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header double-clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            string primaryID = dgvUntrade.Rows[e.RowIndex].Cells["OrderNO"].Value.ToString();
            // Checks the row's box and withdraws only this one order, replacing anything gathered
            // before.
            dgvUntrade.Rows[e.RowIndex].Cells[0].Value = true;

            orderList.Clear();
            orderList.Add(primaryID);
            Revoke();
        }

        /// <summary>
        /// 全选按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            // The button text doubles as toggle state: it switches between the select-all and
            // select-none labels after each action.
            if (btnSelAll.Text == ResourceFields.SelectAllLabel)
            {
                SelAll_Click();
                btnSelAll.Text = ResourceFields.SelectNoneLabel;
            }
            else if (btnSelAll.Text == ResourceFields.SelectNoneLabel)
            {
                SelNone_Click();
                btnSelAll.Text = ResourceFields.SelectAllLabel;
            }
        }

        /// <summary>
        /// 撤单按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnRevoke_Click(object sender, EventArgs e)
        {

            orderList.Clear();
            for (int i = 0; i < dgvUntrade.Rows.Count; i++)
            {
                object obj = dgvUntrade.Rows[i].Cells[0].Value;
                // Checkbox cells can hold null or DBNull before they are first set; those count as
                // unchecked.
                if (obj != null && obj != DBNull.Value && (bool)obj == true)
                {
                    if ((bool)obj == true)
                    {
                        orderList.Add(dgvUntrade.Rows[i].Cells["OrderNo"].Value.ToString());
                    }
                }
            }

            Revoke();
        }

        /// <summary>
        /// 撤单
        /// </summary>
        private void Revoke()
        {
            // Focus moves back to the host form before any dialog is shown.
            issueTrade.GetFocus();

            // Every withdraw path stops here when no order was gathered, for example when "revoke
            // last" runs on an empty grid.
            if (orderList.Count == 0)
            {
                MyMessageBox.Show("至少选中一条可操作数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
                return;
            }

            // Confirmation is asked only when revokeShowDialog is 0. The same setting also decides
            // later whether results appear in a dialog or in the status bar.
            if (IssueSetInfo.revokeShowDialog == 0)
            {
                //填充委托号信息
                string orders = "";
                orders += orderList[0];
                // Lists at most 30 order numbers (the first one plus indexes 1 through 29). For 32
                // orders, the first 30 are shown followed by "...".
                for (int i = 1; i < orderList.Count && i < 30; i++)
                {
                    orders += ",";
                    orders += orderList[i].ToString();
                }

                if (orderList.Count > 30)
                {
                    orders += "...";
                }

                if (MyMessageBox.Show(string.Format("确定申请撤销委托单号为：\r\n{0}的委托吗？", orders),
                    "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, ResourceFields.IconLabel) != DialogResult.OK)
                {
                    // Declining clears every check and resets the select-all button label, so the
                    // next click selects again.
                    SelNone_Click();
                    btnSelAll.Text = ResourceFields.SelectAllLabel;
                    return;
                }
            }

            OrderWithDrawConditionVO withdrawCondition = new OrderWithDrawConditionVO();
            string strOrderNo = string.Empty;
            // Joins all gathered order numbers with commas, with no 30-item limit. For example,
            // ["101","102"] becomes "101,102" once the trailing comma is trimmed.
            foreach (string item in orderList)
            {
                strOrderNo += item;
                strOrderNo += ',';
            }
            strOrderNo = strOrderNo.TrimEnd(new char[] { ',', });
            withdrawCondition.OrderNo = strOrderNo;

            WaitCallback callBack = new WaitCallback(RevokeCallback);
            // Returns without waiting; RevokeCallback receives the response when the service
            // completes.
            orderWithDrawService.OrderWithDrawByAsync(withdrawCondition,callBack);
        }

        private void RevokeCallback(object o)
        {
            // Send runs GetRevokeResult on the host form's synchronization context and blocks the
            // calling thread until it finishes, so the grid and dialogs are touched on the UI
            // thread.
            SendOrPostCallback callBack = new SendOrPostCallback(GetRevokeResult);
            issueTrade.synchronizationContest.Send(callBack, o);
        }
        private void GetRevokeResult(object o)
        {
            IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.OrderWithDrawResponseVO orderWithDrawResponseVO = o as IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.OrderWithDrawResponseVO;

            // A missing response or missing Result is reported as a network timeout, in a dialog
            // or in the status bar depending on revokeShowDialog.
            if (orderWithDrawResponseVO == null || orderWithDrawResponseVO.Result == null)
            {
                if (IssueSetInfo.revokeShowDialog == 0)
                {
                    MyMessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                }
                else
                {
                    issueTrade.SetStateInfo("网络连接超时", SysColors.ErrorColor);
                }
                return;
            }

            string successOrder = string.Empty;
            string failOrder = string.Empty;
            int successCount = 0;
            int failCount = 0;

            List<string> orderlist = new List<string>();
            // ErrorOrderNO holds comma-separated "orderNo:code" items. Items without a colon are
            // ignored. A negative code counts as a failure and anything else as success. For
            // example, "101:0,102:-5,103:1" gives successes 101 and 103 and a failure 102.
            orderlist.AddRange(orderWithDrawResponseVO.Result.ErrorOrderNO.Split(','));

            for (int i = 0; i < orderlist.Count; i++)
            {
                if (orderlist[i].Contains(":"))
                {
                    if (ConvertType.StrToLong(orderlist[i].Split(':')[1]) < 0)
                    {
                        // At most two failures are spelled out with their error messages, and at
                        // most five successful order numbers are listed. The counters keep
                        // counting past those limits.
                        if (failCount < 2)
                        {
                            failOrder += orderlist[i].Split(':')[0];
                            failOrder += "\r\n撤单失败：" + SysErrorCode.GetErrorMessageByErrorCode(orderlist[i].Split(':')[1]);
                            failOrder += "\r\n";
                        }
                        failCount++;
                    }
                    else
                    {
                        if (successCount < 5)
                        {
                            successOrder += orderlist[i].Split(':')[0];
                            successOrder += "\r\n";
                        }
                        successCount++;
                    }
                }
            }

            // More than two failures, for example three, adds "......" after the two listed.
            if (failCount > 2)
            {
                failOrder += "......\r\n";
            }

            if (successCount > 5)
            {
                successOrder += "......\r\n";
            }

            //如果有撤单成功的又有失败的
            if (successCount > 0 && failCount > 0)
            {
                // When results are mixed, only the failure text is shown, as a warning. Successes
                // are not listed in this case.
                if (IssueSetInfo.revokeShowDialog == 0)
                {
                    MyMessageBox.Show(failOrder, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning, ResourceFields.IconLabel);
                }
                else
                {
                    // The status bar is a single line, so line breaks are replaced with spaces.
                    failOrder = failOrder.Replace("\r\n", " ");
                    issueTrade.SetStateInfo(failOrder, SysColors.ForeColor);
                }
            }
            //如果都成功了
            if (successCount > 0 && failCount == 0)
            {
                if (IssueSetInfo.revokeShowDialog == 0)
                {
                    MyMessageBox.Show(successOrder + "撤单申请成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, ResourceFields.IconLabel);
                }
                else
                {
                    successOrder = successOrder.Replace("\r\n", " ");
                    issueTrade.SetStateInfo(successOrder + "撤单申请成功", SysColors.ForeColor);
                }
            }

            //如果都失败了
            if (failCount > 0 && successCount == 0)
            {
                if (IssueSetInfo.revokeShowDialog == 0)
                {
                    MyMessageBox.Show(failOrder, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error, ResourceFields.IconLabel);
                }
                else
                {
                    failOrder = failOrder.Replace("\r\n", " ");
                    issueTrade.SetStateInfo(failOrder, SysColors.ErrorColor);
                }
            }
        }

        /// <summary>
        /// 全撤按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {
            // Checks every selectable row, then reuses the selected-order path to gather and
            // withdraw them. sender must be a ZenvovelButton, because its parent receives focus
            // afterwards; ChangeIndex passes btnRevokeAll for this reason.
            SelAll_Click();
            BtnRevoke_Click(null, null);
            ZenvovelButton btnRevokeAll = sender as ZenvovelButton;
            btnRevokeAll.Parent.Focus();
        }

        /// <summary>
        /// 撤买按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnRevokeBuy_Click(object sender, EventArgs e)
        {
            orderList.Clear();
            for (int i = 0; i < dgvUntrade.Rows.Count; i++)
            {
                // Gathers every row whose side text equals BuySell[1], regardless of checkbox
                // state. The totals row has no side text, so it never matches.
                if (dgvUntrade.Rows[i].Cells["BuySellText"].Value.ToString() == ResourceFields.BuySell[1])
                {
                    orderList.Add(dgvUntrade.Rows[i].Cells["OrderNo"].Value.ToString());
                }
            }
            Revoke();
        }

        /// <summary>
        /// 撤卖按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnRevokeSell_Click(object sender, EventArgs e)
        {
            orderList.Clear();
            for (int i = 0; i < dgvUntrade.Rows.Count; i++)
            {
                // Same as the buy path but matches BuySell[2].
                if (dgvUntrade.Rows[i].Cells["BuySellText"].Value.ToString() == ResourceFields.BuySell[2])
                {
                    orderList.Add(dgvUntrade.Rows[i].Cells["OrderNo"].Value.ToString());
                }
            }
            Revoke();

        }

        /// <summary>
        /// 撤单最后一笔按钮
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnRevokeLast_Click(object sender, EventArgs e)
        {
            orderList.Clear();
            // Row 0 holds the highest order number, because FillData sorts OrderNo descending. An
            // empty grid leaves orderList empty, and Revoke then shows its "select at least one"
            // prompt.
            if (dgvUntrade.Rows.Count > 0)
            {
                orderList.Add(dgvUntrade.Rows[0].Cells["OrderNo"].Value.ToString());
            }
            Revoke();
        }

        #endregion

        #region 快捷键

        /// <summary>
        /// 根据快捷键执行对应的撤单操作
        /// </summary>
        /// <param name="key"></param>
        internal void ChangeIndex(Keys key)
        {
            // Shortcuts are ignored while IsTxtFocused reports true, so typed letters do not
            // trigger withdrawals.
            if (IsTxtFocused())
            {
                return;
            }
            switch (key)
            {
                // Z, X, C and V match the letters shown on the all, buy, sell and last buttons. W
                // and Y are accepted but do nothing.
                case Keys.Z:
                    this.BtnRevokeAll_Click(btnRevokeAll, null);
                    break;
                case Keys.X:
                    this.BtnRevokeBuy_Click(btnRevokeBuy, null);
                    break;
                case Keys.C:
                    this.BtnRevokeSell_Click(btnRevokeSell, null);
                    break;
                case Keys.V:
                    this.BtnRevokeLast_Click(btnRevokeLast, null);
                    break;
                case Keys.W:
                    break;
                case Keys.Y:
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resetting the ID combo also resets the name combo, because the SelectedIndexChanged
            // handler mirrors the ID index onto the name list.
            cboCommodityID.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        private void SetCheckBoxState()
        {
            if (dgvUntrade.Rows.Count >= 1)
            {
                for (int i = 0; i < dgvUntrade.Rows.Count; i++)
                {
                    // The totals row's checkbox is made read-only so it cannot be ticked. All
                    // other rows become editable again after each fill.
                    if (dgvUntrade.Rows[i].Cells["CommodityID"].Value.ToString() == ResourceFields.Totalize)
                    {
                        dgvUntrade.Rows[i].Cells[0].ReadOnly = true;
                    }
                    else
                    {
                        dgvUntrade.Rows[i].Cells[0].ReadOnly = false;
                    }
                }
            }
        }

        private void dgvUntrade_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // When a totals row exists it is the last row. Its checkbox cell is painted with
            // background only, and Handled stops the default painting, so no checkbox is drawn
            // there.
            if (dgvUntrade.RowCount > 1 && e.RowIndex == dgvUntrade.RowCount - 1 && e.ColumnIndex == 0)
            {
                e.CellStyle.BackColor = SysColors.IssueDgvBackColor;
                e.CellStyle.ForeColor = SysColors.ForeColor;
                e.CellStyle.SelectionBackColor = SysColors.IssueDgvRowSelectBackColor;
                e.CellStyle.SelectionForeColor = SysColors.ForeColor;
                e.PaintBackground(e.ClipBounds, true);
                e.Handled = true;
            }
        }
    }
}

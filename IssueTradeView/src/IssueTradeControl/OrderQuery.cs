/*
 * Shows the day's orders in a grid and filters them by commodity ID, commodity name and buy/sell.
 * FillData receives a list of order objects, either after DataQuery or from the in-memory user
 * data in MemoryDataQuery. It converts them into the "OrderTable" DataSet, keeping only orders for
 * which the virtual IsShownStatus returns true. BindData then applies the combo filters, sorts by
 * order number descending and appends a total row. Changing a combo rebinds from the stored
 * dataSet without a new query. The protected constructor lets subclasses supply their own layout
 * name and column configuration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService;
using IssueService.Enum;
using IssueService.VO;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using SYSCommon.Library;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 当日委托（全部委托）。Revoked、TradeOrderQuery 在此基础上按委托状态筛选。
    /// </summary>
    public class OrderQuery : DataQueryAbstract
    {
        #region ..Constructors 构造函数

        /// <summary>
        /// The public form uses the "OrderQuery" layout key and the order column section.
        /// </summary>
        public OrderQuery(IssueTrade mainForm)
            : this(mainForm, "OrderQuery", Constant.ORDERNAME, Constant.ORDERKEY)
        {
        }

        /// <summary>
        /// name 为界面名（布局配置键），iniName/iniKey 为列配置文件名和区域名
        /// </summary>
        protected OrderQuery(IssueTrade mainForm, string name, string iniName, string iniKey)
        {
            InitializeComponent();
            // InitializeComponent sets Name to "OrderQuery". Overwriting it here, before InitForm,
            // makes SetControlStyle look up the subclass's layout entry.
            Name = name;
            issueTrade = mainForm;

            InitForm(dgvOrder);
            // nodeName equals the column section, so a saved layout goes back to the section it
            // was read from.
            nodeName = iniKey;
            InitColumnInfo(iniName, iniKey);
            // The context menu must come after InitColumnInfo, because its column submenu is built
            // from dicColumnInfo.
            InitContextMenuStrip(contextMenuStripOrder);
            SetTextInfo();
            // The three filter combos get the firm font instead of the query font inherited from
            // the base constructor.
            cboCommodityID.Font = cboCommodityName.Font = cboBuySell.Font = FormStyleConfig.FirmFont;
        }

        #endregion

        #region ..Methods  处理事件的方法..

        protected override void SetColor()
        {
            BackColor = SysColors.IssueDgvBackColor;
            ForeColor = SysColors.ForeColor;
            ControlColorSet.SetColor(cboBuySell);
            ControlColorSet.SetColor(cboCommodityID);
            ControlColorSet.SetColor(cboCommodityName);

            btnRefresh.ForeColor = SysColors.ButtonForeColor;
            btnRefresh.BackColor = SysColors.SelectButtonBackColor;
            btnRefresh.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnRefresh.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }

        private void SetTextInfo()
        {
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            lbBuySell.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbBuySellQuery");
            btnRefresh.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[Name], FormStyleConfig.queryFontScaleX);
            // Every filter control is aligned against the vertically centred commodity ID label.
            // Moving that label shifts the whole row.
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            cboCommodityID.Location = new Point(cboCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            cboCommodityName.Location = new Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityName.Height));
            cboBuySell.Location = new Point(cboBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboBuySell.Height));
            btnRefresh.Location = new Point(btnRefresh.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRefresh.Height));
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            lbBuySell.Location = new Point(lbBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbBuySell.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnReset.Height));
            // The reset button's corner radius is read from the Width of a size entry in the
            // shared "IssueTrade" profile.
            btnReset.FilletRadius = FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;
        }

        public override void InitFilter()
        {
            cboCommodityID.Items.Clear();
            cboCommodityName.Items.Clear();
            cboBuySell.Items.Clear();
            // Index 0 of each combo is the select-all entry, and BindData adds a condition only
            // for indices above 0.
            cboCommodityID.Items.Add(ResourceFields.SelectAll);
            cboCommodityName.Items.Add(ResourceFields.SelectAll);
            cboBuySell.Items.Add(ResourceFields.SelectAll);

            if (CommodityCollectionHandle.GetCommodityCollection() != null)
            {
                foreach (KeyValuePair<string, CommodityResultCollectionVO> item in CommodityCollectionHandle.GetCommodityCollection())
                {
                    // Only commodities with status 0 are listed. The ID and name combos receive
                    // them in the same order, so index i in one matches index i in the other,
                    // which cboFilter_SelectedIndexChanged relies on.
                    if (item.Value.CommodityStatus == 0)
                    {
                        cboCommodityID.Items.Add(item.Key);
                        cboCommodityName.Items.Add(item.Value.CommodityName);
                    }
                }
            }

            // Only entries 1 and 2 of BuySell are offered, after the select-all entry.
            cboBuySell.Items.AddRange(new string[] { ResourceFields.BuySell[1], ResourceFields.BuySell[2] });
            // Setting the index raises SelectedIndexChanged, which rebinds. BindData returns early
            // while dataSet is still null.
            cboCommodityID.SelectedIndex = 0;
            cboCommodityName.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        /// <summary>
        /// 本界面显示的委托状态（1未成交 2部分成交 3全部成交 4全部撤单 5部分成交部分撤单）
        /// </summary>
        protected virtual bool IsShownStatus(short status)
        {
            // The base view keeps every status. Subclasses override this to narrow the rows before
            // they reach the table.
            return true;
        }

        /// <summary>
        /// 为dgv填充数据
        /// </summary>
        internal override void FillData(object o)
        {
            // A null list or a wrong type produces an empty table, so the grid is cleared rather
            // than left stale.
            List<OrderResultCollectionVO> orderInfoList = o as List<OrderResultCollectionVO>;
            dataSet = GetOrderDataSet(orderInfoList);
            BindData();
        }

        /// <summary>
        /// 按筛选条件重新绑定表格
        /// </summary>
        private void BindData()
        {
            // Before the first FillData there is nothing to filter.
            if (dataSet == null)
            {
                return;
            }
            string filter = "1=1";
            // An index above 0 means a concrete value is selected. Its displayed text is compared
            // with quotes doubled.
            if (cboCommodityID.SelectedIndex > 0)
            {
                filter += "and CommodityID='" + cboCommodityID.Text.Replace("'", "''") + "'";
            }
            if (cboCommodityName.SelectedIndex > 0)
            {
                filter += "and CommodityName='" + cboCommodityName.Text.Replace("'", "''") + "'";
            }
            if (cboBuySell.SelectedIndex > 0)
            {
                filter += "and BuySellText='" + cboBuySell.Text.Replace("'", "''") + "'";
            }
            // Filtered rows come back sorted by order number in descending order. The total row is
            // added after this sort.
            DataTable dataTable = DataGridViewCommon.DataTableSort(dataSet.Tables["OrderTable"], filter, "OrderNo", "Desc");
            AddTotalRows(dataTable.DefaultView);
            dgvOrder.DataSource = dataTable.DefaultView;
        }

        /// <summary>
        /// 将委托信息转化为DataSet
        /// </summary>
        private DataSet GetOrderDataSet(List<OrderResultCollectionVO> orderInfoList)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("OrderTable");
            CreateDataTable(dt);
            ds.Tables.Add(dt);
            // The empty table still has all configured columns, so binding it shows headers with
            // no rows.
            if (orderInfoList == null)
            {
                return ds;
            }
            foreach (OrderResultCollectionVO orderInfo in orderInfoList)
            {
                // Rows rejected by IsShownStatus never enter the table, so filters and totals see
                // only the shown statuses.
                if (!IsShownStatus(orderInfo.Status))
                {
                    continue;
                }
                DataRow row = dt.NewRow();
                SetCell(row, "OrderNo", orderInfo.OrderNo);
                SetCell(row, "OrderTime", orderInfo.OrderTime);
                SetCell(row, "CommodityID", orderInfo.CommodityID);
                // CommodityName is filled from the commodity collection rather than from the
                // order. An unknown ID, or a null collection, shows "-".
                if (dt.Columns.Contains("CommodityName"))
                {
                    Dictionary<string, CommodityResultCollectionVO> commodityData = CommodityCollectionHandle.GetCommodityCollection();
                    row["CommodityName"] = commodityData != null && commodityData.ContainsKey(orderInfo.CommodityID) ? commodityData[orderInfo.CommodityID].CommodityName : "-";
                }
                // The buy/sell flag is used directly as an index, while Status is shifted by one.
                // For example, status 3 reads OrderStates[2].
                SetCell(row, "BuySellText", ResourceFields.BuySell[orderInfo.BSFlag]);
                SetCell(row, "OrderPrice", orderInfo.OrderPrice);
                SetCell(row, "OrderQuantity", orderInfo.OrderQuantity);
                SetCell(row, "BalanceQty", orderInfo.BalanceQty);
                SetCell(row, "Status", ResourceFields.OrderStates[orderInfo.Status - 1]);
                SetCell(row, "WithdrawTime", orderInfo.WithdrawTime);
                dt.Rows.Add(row);
            }
            return ds;
        }

        private static void SetCell(DataRow row, string column, object value)
        {
            if (row.Table.Columns.Contains(column))
            {
                row[column] = value;
            }
        }

        /// <summary>
        /// 两条以上数据时在最后加合计行
        /// </summary>
        protected override void AddTotalRows(DataView dataView)
        {
            // A single row gets no total. The CommodityID, CommodityName, OrderQuantity and
            // BalanceQty columns must all exist in the table.
            if (dataView.Count > 1)
            {
                // AllowNew must be true for AddNew to succeed on the view.
                dataView.AllowNew = true;
                long totalOrderQty = 0;
                long totalBalanceQty = 0;
                for (int i = 0; i < dataView.Count; i++)
                {
                    // These are unboxing casts, so both columns must hold Int64 values with no
                    // nulls in any row.
                    totalOrderQty += (long)dataView[i].Row["OrderQuantity"];
                    totalBalanceQty += (long)dataView[i].Row["BalanceQty"];
                }
                DataRowView totalRowView = dataView.AddNew();
                totalRowView["CommodityID"] = ResourceFields.Totalize;
                // Count already includes the new total row, hence the minus one. Three orders give
                // Count 4 and the text "共3条".
                totalRowView["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                totalRowView["OrderQuantity"] = totalOrderQty;
                totalRowView["BalanceQty"] = totalBalanceQty;
            }
        }

        private void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEx cboSender = sender as ComboBoxEx;
            // Keeps the ID and name combos on the same index. The other combo's own event then
            // sets this one to the index it already has.
            if (cboSender == cboCommodityID)
            {
                cboCommodityName.SelectedIndex = cboSender.SelectedIndex;
            }
            else if (cboSender == cboCommodityName)
            {
                cboCommodityID.SelectedIndex = cboSender.SelectedIndex;
            }
            // Because the paired combo raises its own event, one user change can rebind twice.
            BindData();
        }

        #endregion

        #region 刷新数据

        internal override void DataQuery()
        {
            // Delegates to the main form's query helper; this class does not call FillData itself
            // here.
            issueTrade.queryData.OrderQuery();
        }

        /// <summary>
        /// 通过内存数据刷新数据
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Without user data in memory, the error is logged and the grid keeps its current
            // rows.
            UserDataVO userDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                return;
            }
            // The order list is stored under the enum member's name. If that entry is absent,
            // nothing changes.
            if (userDataVO.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                FillData(userDataVO.HtDataInfo[EUserDataName.OrderData.ToString()]);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // This passes false for b, so within ButtonRefreshTime of the last refresh nothing
            // happens unless a memory refresh is pending.
            RefreshData(Config.ButtonRefreshTime, false);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resetting the ID combo also resets the name combo through the change handler. Each
            // change rebinds the grid.
            cboCommodityID.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        private void dgvOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only columns whose sort mode is Programmatic sort on a header click.
            if (dgvOrder.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                SortData(e.ColumnIndex);
            }
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// contextMenuStripOrder is created with this container, so disposing the container in
        /// Dispose releases the menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvOrder;
        private Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnRefresh;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;
        private ComboBoxEx cboBuySell;
        private Label lbBuySell;
        private ComboBoxEx cboCommodityID;
        private Label lbCommodityID;
        private ComboBoxEx cboCommodityName;
        private Label lbCommodityName;
        private ContextMenuStrip contextMenuStripOrder;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer texts are replaced by SetTextInfo. The grid is added before the top-docked
        /// panel so that it fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvOrder = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.contextMenuStripOrder = new ContextMenuStrip(this.components);
            this.pnlFilter = new Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnRefresh = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbCommodityID = new Label();
            this.cboCommodityID = new ComboBoxEx();
            this.lbCommodityName = new Label();
            this.cboCommodityName = new ComboBoxEx();
            this.lbBuySell = new Label();
            this.cboBuySell = new ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvOrder
            // 
            this.dgvOrder.AllowUserToAddRows = false;
            this.dgvOrder.AllowUserToOrderColumns = true;
            this.dgvOrder.ContextMenuStrip = this.contextMenuStripOrder;
            this.dgvOrder.Dock = DockStyle.Fill;
            this.dgvOrder.IsScrollHVisible = true;
            this.dgvOrder.MultiSelect = false;
            this.dgvOrder.Name = "dgvOrder";
            this.dgvOrder.ReadOnly = true;
            this.dgvOrder.TabIndex = 0;
            this.dgvOrder.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvOrder_ColumnHeaderMouseClick);
            // 
            // contextMenuStripOrder
            // 
            this.contextMenuStripOrder.Name = "contextMenuStripOrder";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.cboBuySell);
            this.pnlFilter.Controls.Add(this.lbBuySell);
            this.pnlFilter.Controls.Add(this.cboCommodityName);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.cboCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(708, 26);
            this.pnlFilter.TabIndex = 1;
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new Point(5, 8);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Text = "商品代码";
            // 
            // cboCommodityID
            // 
            this.cboCommodityID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCommodityID.Location = new Point(62, 4);
            this.cboCommodityID.Name = "cboCommodityID";
            this.cboCommodityID.Size = new Size(121, 22);
            this.cboCommodityID.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodityID.TabIndex = 32;
            this.cboCommodityID.SelectedIndexChanged += new EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new Point(191, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Text = "商品名称";
            // 
            // cboCommodityName
            // 
            this.cboCommodityName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCommodityName.Location = new Point(248, 4);
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.Size = new Size(121, 22);
            this.cboCommodityName.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboCommodityName.TabIndex = 40;
            this.cboCommodityName.SelectedIndexChanged += new EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // lbBuySell
            // 
            this.lbBuySell.AutoSize = true;
            this.lbBuySell.Location = new Point(374, 8);
            this.lbBuySell.Name = "lbBuySell";
            this.lbBuySell.Text = "买/卖";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBuySell.Location = new Point(413, 4);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new Size(84, 22);
            this.cboBuySell.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.cboBuySell.TabIndex = 34;
            this.cboBuySell.SelectedIndexChanged += new EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Location = new Point(506, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(56, 19);
            this.btnRefresh.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnRefresh.TabIndex = 35;
            this.btnRefresh.Text = "查询";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = FlatStyle.Flat;
            this.btnReset.Location = new Point(577, 2);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnReset.TabIndex = 140;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // OrderQuery
            // 
            this.Controls.Add(this.dgvOrder);
            this.Controls.Add(this.pnlFilter);
            this.Name = "OrderQuery";
            this.Size = new Size(708, 213);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrder)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

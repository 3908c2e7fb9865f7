/*
 * Shows trade-detail records in a grid that can be filtered by commodity code, commodity name and
 * buy/sell. Records come either from the main form's query object (DataQuery) or from cached user
 * data (MemoryDataQuery), which passes them to FillData. FillData turns the list into a DataTable,
 * filters and sorts it by TradeTime descending, appends a total row and binds the result to the
 * grid. The built DataSet is kept in the shared dataSet field, so changing a combo box re-filters
 * the same data without fetching it again. InitFilter must fill the combo boxes first, because the
 * filters and the syncing of code and name depend on matching item indexes.
 */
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
using IssueTradeView.VO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using SYSCommon.Library;

namespace IssueTradeView.IssueTradeControl
{
    public partial class TradeDetailQuery : DataQueryAbstract
    {
        #region ..Constructors 构造函数和程序集加载方法

        public TradeDetailQuery(IssueTrade mainForm)
        {
            // Must run first: it creates the grid, context menu and combo boxes that the
            // base-class setup calls below receive; before it they are null.
            InitializeComponent();
            issueTrade = mainForm;

            InitForm(dgvTradeDetail);
            nodeName = "TradeDetail";
            InitColumnInfo("TradeDetail.ini", "TradeDetail");
            InitContextMenuStrip(contextMenuStripTradeDetail);
            SetTextInfo();
            SetFont();
        }

        private void SetFont()
        {
            // Chained assignment gives all three filter combo boxes the same configured font.
            cboCommodityID.Font = cboCommodityName.Font = cboBuySell.Font = FormStyleConfig.FirmFont;
        }

        #endregion 程序集加载方法

        #region ..Methods  处理事件的方法..

        /// <summary>
        /// 设置控件的颜色
        /// </summary>
        protected override void SetColor()
        {
            // The pressed colour of each button equals its normal back colour, so only hovering
            // shows a different shade.
            BackColor = SysColors.IssueDgvBackColor;
            //----------下拉列表框
            ControlColorSet.SetColor(cboBuySell);
            ControlColorSet.SetColor(cboCommodityID);
            ControlColorSet.SetColor(cboCommodityName);

            //----------按钮
            //  -------查询按钮
            btnRefresh.ForeColor = SysColors.ButtonForeColor;
            btnRefresh.BackColor = SysColors.SelectButtonBackColor;
            btnRefresh.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            btnRefresh.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            //  -------重置按钮
            btnReset.BackColor = SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }

        /// <summary>
        /// 设置界面上需要显示文本的控件
        /// </summary>
        private void SetTextInfo()
        {
            // Replaces the designer's fixed captions with strings from the resource manager, so
            // labels and buttons follow the loaded language resources.
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            lbBuySell.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("LbBuySellQuery");
            btnRefresh.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        /// <summary>
        /// 设置控件大小和位置
        /// </summary>
        protected override void SetControlStyle()
        {
            //计算界面上控件的大小
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[Name], FormStyleConfig.queryFontScaleX);

            // The code label is centred in the filter panel first, because every other control's Y
            // is then computed from it with CalculateY. For example, a panel height of 26 and a
            // label height of 12 give Y = 13 - 6 = 7.
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            cboCommodityID.Location = new Point(cboCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            cboCommodityName.Location = new Point(cboCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));

            cboBuySell.Location = new Point(cboBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, cboBuySell.Height));
            btnRefresh.Location = new Point(btnRefresh.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnRefresh.Height));
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            lbBuySell.Location = new Point(lbBuySell.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbBuySell.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(lbCommodityID, btnReset.Height));

            // The corner radius is read from the Width of the "button.filletRadius" entry in the
            // "IssueTrade" style dictionary, not from this control's own style entry.
            btnReset.FilletRadius = FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;
        }

        /// <summary>
        /// Each combo box gets ResourceFields.SelectAll at index 0. FillData and the selection
        /// handler treat index 0 as "no filter" through their SelectedIndex &gt; 0 checks.
        /// </summary>
        public override void InitFilter()
        {
            //初始化LbFilter
            cboCommodityID.Items.Clear();
            cboCommodityName.Items.Clear();
            cboBuySell.Items.Clear();
            cboCommodityID.Items.Add(ResourceFields.SelectAll);
            cboCommodityName.Items.Add(ResourceFields.SelectAll);
            cboBuySell.Items.Add(ResourceFields.SelectAll);

            // If reading the commodity collection throws, the exception is swallowed. Items added
            // up to that point remain, and the SelectAll entries and buy/sell items are still
            // added below.
            try
            {
                foreach (KeyValuePair<string, CommodityResultCollectionVO> commodityData in CommodityCollectionHandle.GetCommodityCollection())
                {
                    // Only commodities with status 0 are listed. Code and name are added in the
                    // same pass, so item i in one box matches item i in the other, which the
                    // selection handler relies on when it copies indexes.
                    if (commodityData.Value.CommodityStatus == 0)//品种状态 0正常交易
                    {
                        cboCommodityID.Items.Add(commodityData.Value.CommodityID);
                        cboCommodityName.Items.Add(commodityData.Value.CommodityName.ToString());
                    }
                }
            }
            catch (System.Exception)
            {
            }

            // These two strings are the same values GetTradeDetailDataSet writes into BuySellText
            // for BSFlag 1 and 2, so an exact-text filter on that column matches them.
            cboBuySell.Items.AddRange(new string[] { ResourceFields.BuySell[1], ResourceFields.BuySell[2] });
            // Each assignment can raise SelectedIndexChanged. The handler only re-filters when
            // dataSet is already set.
            cboCommodityID.SelectedIndex = 0;
            cboCommodityName.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        /// <summary>
        /// 数据源填充
        /// </summary>
        /// <param name="o">要填的数据</param>
        internal override void FillData(object o)
        {
            // The argument must be a List<TradeDetailResultCollectionVO>; any other type throws
            // here. A null argument casts to null and produces an empty table.
            List<TradeDetailResultCollectionVO> tradeInfoList = (List<TradeDetailResultCollectionVO>)o;
            // The expression starts with an always-true term so each selected filter can simply be
            // appended as another "and" clause.
            string condition = string.Format("1=1");

            if (cboCommodityID.SelectedIndex > 0)
            {
                // Single quotes are doubled so a value containing an apostrophe stays inside the
                // quoted literal of the DataTable filter expression.
                condition += "and CommodityID='" + cboCommodityID.Text.ToString().Replace("'", "''") + "'";
            }
            if (cboCommodityName.SelectedIndex > 0)
            {
                condition += "and CommodityName='" + cboCommodityName.Text.ToString().Replace("'", "''") + "'";
            }
            if (cboBuySell.SelectedIndex > 0)
            {
                condition += "and BuySellText='" + cboBuySell.Text.ToString().Replace("'", "''") + "'";
            }

            // Stored in the shared field so later combo box changes can re-filter these rows
            // without new data.
            dataSet = GetTradeDetailDataSet(tradeInfoList, dicColumnInfo);
            if (dataSet != null)
            {
                //筛选
                DataTable sortDataTable = DataGridViewCommon.DataTableSort(dataSet.Tables["TradeDetailTable"], condition, "TradeTime", "desc");
                // The total row is computed from the filtered, sorted view and added to it before
                // binding, so totals cover only the rows that pass the filters.
                AddTotalRows(sortDataTable.DefaultView);
                dgvTradeDetail.DataSource = sortDataTable.DefaultView;
            }
        }

        /// <summary>
        /// 将交易明细保存到DataSet
        /// </summary>
        /// <param name="tradeInfoList"></param>
        /// <param name="dictTradeColumnInfo"></param>
        /// <returns></returns>
        private DataSet GetTradeDetailDataSet(List<TradeDetailResultCollectionVO> tradeInfoList, Dictionary<string, ColItemInfo> dictTradeColumnInfo)
        {
            // A DataSet is always returned, never null. A null or empty list gives an empty table,
            // and an exception returns whatever rows were added before it.
            DataSet dataSet = new DataSet();
            try
            {
                DataTable tradeDetailTable = new DataTable("TradeDetailTable");
                // The columns come from the inherited CreateDataTable. Every assignment below
                // first checks Contains, so a field is written only when its column exists in the
                // table.
                CreateDataTable(tradeDetailTable);
                dataSet.Tables.Add(tradeDetailTable);

                if (tradeInfoList == null || tradeInfoList.Count == 0)
                {
                    return dataSet;
                }

                DataRow row;
                TradeDetailResultCollectionVO tradeinfo;
                for (int i = 0; i < tradeInfoList.Count; i++)
                {
                    tradeinfo = tradeInfoList[i];
                    row = tradeDetailTable.NewRow();

                    if (tradeDetailTable.Columns.Contains("TradeNo"))
                    {
                        row["TradeNo"] = tradeinfo.TradeNo;
                    }
                    if (tradeDetailTable.Columns.Contains("OrderNo"))
                    {
                        row["OrderNo"] = tradeinfo.OrderNo;
                    }
                    if (tradeDetailTable.Columns.Contains("TradeTime"))
                    {
                        row["TradeTime"] = tradeinfo.TradeTime;
                    }
                    if (tradeDetailTable.Columns.Contains("CommodityID"))
                    {
                        row["CommodityID"] = tradeinfo.CommodityID;
                    }
                    if (tradeDetailTable.Columns.Contains("CommodityName"))
                    {
                        // The display name is looked up by CommodityID in the commodity
                        // collection. It falls back to "--" when the collection is null or the ID
                        // is not in it.
                        if (CommodityCollectionHandle.GetCommodityCollection() != null
                            && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(tradeinfo.CommodityID))
                        {
                            row["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[tradeinfo.CommodityID].CommodityName.ToString();
                        }
                        else
                        {
                            row["CommodityName"] = "--";
                        }
                    }
                    if (tradeDetailTable.Columns.Contains("BuySellText"))
                    {
                        // BSFlag 1 and 2 map to the two resource texts; any other flag shows "--".
                        if (tradeinfo.BSFlag == 1)
                        {
                            row["BuySellText"] = ResourceFields.BuySell[1];
                        }
                        else if (tradeinfo.BSFlag == 2)
                        {
                            row["BuySellText"] = ResourceFields.BuySell[2];
                        }
                        else
                        {
                            row["BuySellText"] = "--";
                        }
                    }
                    if (tradeDetailTable.Columns.Contains("TradeType"))
                    {
                        // The enum value is used directly as an array index. A value outside
                        // ResourceFields.TradeType throws, and the outer catch then returns the
                        // table filled so far.
                        int tradeType = (int)tradeinfo.TradeType;

                        row["TradeType"] = ResourceFields.TradeType[tradeType];
                    }
                    if (tradeDetailTable.Columns.Contains("TradePrice"))
                    {
                        row["TradePrice"] = tradeinfo.TradePrice;
                    }
                    if (tradeDetailTable.Columns.Contains("TradeQuantity"))
                    {
                        row["TradeQuantity"] = tradeinfo.TradeQty;
                    }
                    if (tradeDetailTable.Columns.Contains("TradePayment"))
                    {
                        row["TradePayment"] = tradeinfo.TradePayment;
                    }
                    if (tradeDetailTable.Columns.Contains("TransferPrice"))
                    {
                        row["TransferPrice"] = tradeinfo.TransferPrice;
                    }
                    if (tradeDetailTable.Columns.Contains("Close_PL"))
                    {
                        row["Close_PL"] = tradeinfo.Close_PL;
                    }
                    if (tradeDetailTable.Columns.Contains("CloseAddedTax"))
                    {
                        row["CloseAddedTax"] = tradeinfo.CloseAddedTax;
                    }

                    // Rows with BSFlag 1 show "--" for the storage, insurance and trustee fees.
                    // Every other flag writes the fees as text, so these columns hold strings.
                    if (tradeinfo.BSFlag == 1)
                    {
                        if (tradeDetailTable.Columns.Contains("StorageFee"))
                        {
                            row["StorageFee"] = "--";
                        }
                        if (tradeDetailTable.Columns.Contains("InsuranceFee"))
                        {
                            row["InsuranceFee"] = "--";
                        }
                        if (tradeDetailTable.Columns.Contains("TrusteeFee"))
                        {
                            row["TrusteeFee"] = "--";
                        }
                    }
                    else
                    {
                        if (tradeDetailTable.Columns.Contains("StorageFee"))
                        {
                            row["StorageFee"] = tradeinfo.StorageFee.ToString();
                        }
                        if (tradeDetailTable.Columns.Contains("InsuranceFee"))
                        {
                            row["InsuranceFee"] = tradeinfo.InsuranceFee.ToString();
                        }
                        if (tradeDetailTable.Columns.Contains("TrusteeFee"))
                        {
                            row["TrusteeFee"] = tradeinfo.TrusteeFee.ToString();
                        }
                    }
                    if (tradeDetailTable.Columns.Contains("TradeFee"))
                    {
                        row["TradeFee"] = tradeinfo.TradeFee;
                    }

                    if (tradeDetailTable.Columns.Contains("AddCommFee"))
                    {
                        row["AddCommFee"] = tradeinfo.AddCommFee;
                    }

                    // A row is added only after all its columns are set. A failure part-way
                    // through a record leaves that record out entirely.
                    tradeDetailTable.Rows.Add(row);
                }

                return dataSet;
            }
            catch (System.Exception)
            {
                // The partly filled DataSet is returned, so FillData still binds whatever rows
                // were built before the failure.
                return dataSet;
            }
        }

        /// <summary>
        /// 查询后数据excel后面加上合计行
        /// </summary>
        /// <remarks>
        /// 2008-1-26
        /// </remarks>
        /// <param name="dataView"></param>
        private void AddTotalRows(DataView dataView)
        {
            //确保结果集最后一行的第一列等于ResourceFields.Total
            if (dataView.Count > 1
                && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == ResourceFields.Totalize)
            {
                // An existing total row is recognised by the Totalize marker in CommodityID, the
                // column where this method writes it. It is removed before the new totals are
                // computed, so the old values are not summed again.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                // Otherwise the view is scanned for any row whose TradeTime holds the marker, and
                // each such row is deleted.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["TradeTime"].ToString() == ResourceFields.Totalize)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // Totals are added only when at least two rows remain; a single row gets no total row.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                long sumTradeQty = 0L;
                double sumClosePL = 0d;
                double sumTradeFee = 0d;

                for (int j = 0; j < dataView.Count; j++)
                {
                    // TradeQuantity is unboxed as long, so its column must hold long values.
                    // Close_PL and TradeFee are parsed from their text, and a value that does not
                    // parse throws out of this method.
                    sumTradeQty += (long)dataView[j].Row["TradeQuantity"];
                    sumClosePL += double.Parse(dataView[j].Row["Close_PL"].ToString());
                    sumTradeFee += double.Parse(dataView[j].Row["TradeFee"].ToString());
                }

                // Example: trades with quantities 10, 5 and 7 give sumTradeQty 22. AddNew has
                // already raised Count to 4 by the time the label is built, so the label subtracts
                // one and reads 共3条.
                DataRowView drv1 = dataView.AddNew();
                drv1["CommodityID"] = ResourceFields.Totalize;
                drv1["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                drv1["TradeQuantity"] = sumTradeQty;
                // The "n" format uses the current culture's group separators and two decimals, so
                // 1234.5 becomes "1,234.50".
                drv1["Close_PL"] = sumClosePL.ToString("n");
                drv1["TradeFee"] = sumTradeFee.ToString("n");
            }
        }

        /// <summary>
        /// Shared by all three combo boxes. Changing code or name copies the index to the other
        /// box; that raises the other box's event, which copies back an unchanged index, so the
        /// chain stops. The filter then runs again for the nested call.
        /// </summary>
        private void cboBuySell_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The sender is always a ComboBoxEx, because only the three designer-wired combo boxes
            // use this handler.
            ComboBoxEx cboSender = sender as ComboBoxEx;
            string strCbo = cboSender.Name;
            if ("cboCommodityID".Equals(strCbo))
            {
                cboCommodityName.SelectedIndex = cboSender.SelectedIndex;
            }
            else if ("cboCommodityName".Equals(strCbo))
            {
                cboCommodityID.SelectedIndex = cboSender.SelectedIndex;
            }

            string condition = string.Format("1=1");

            if (cboCommodityID.SelectedIndex > 0)
            {
                condition += "and CommodityID='" + cboCommodityID.Text.ToString().Replace("'", "''") + "'";
            }
            if (cboCommodityName.SelectedIndex > 0)
            {
                condition += "and CommodityName='" + cboCommodityName.Text.ToString().Replace("'", "''") + "'";
            }
            if (cboBuySell.SelectedIndex > 0)
            {
                condition += "and BuySellText='" + cboBuySell.Text.ToString().Replace("'", "''") + "'";
            }

            // dataSet stays unset until FillData has run, so selections made before any data
            // arrives only keep the code and name boxes in step.
            if (dataSet != null)
            {
                DataTable sortDataTable = DataGridViewCommon.DataTableSort(dataSet.Tables["TradeDetailTable"], condition, "TradeTime", "desc");
                AddTotalRows(sortDataTable.DefaultView);
                dgvTradeDetail.DataSource = sortDataTable.DefaultView;
            }
        }

        #endregion ..Methods  处理事件的方法..

        /// <summary>
        /// 从数据库查询数据
        /// </summary>
        internal override void DataQuery()
        {
            // Delegates to the main form's shared query object; this method itself does not touch
            // the grid.
            issueTrade.queryData.TradeDetailQuery();
        }

        /// <summary>
        /// 表头单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTradeDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only columns whose sort mode is Programmatic are passed to the inherited SortData;
            // clicks on other headers are ignored here.
            if (dgvTradeDetail.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                SortData(e.ColumnIndex);
            }
        }

        /// <summary>
        /// 按钮名称:查询  功能:刷新查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Passes Config.ButtonRefreshTime and false to the inherited RefreshData.
            RefreshData(Config.ButtonRefreshTime, false);
        }

        /// <summary>
        /// 按钮名称:重置  功能:重置查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // The name box is not set here. It follows the code box through the syncing in the
            // selection handler, so all three filters return to SelectAll and the grid is
            // re-filtered.
            cboCommodityID.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        /// <summary>
        /// 从内存中查询数据
        /// </summary>
        internal override void MemoryDataQuery()
        {
            // Without cached user data the failure is logged and the grid keeps its current
            // contents.
            UserDataVO tempUserDataVO = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (tempUserDataVO == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("成交明细查询出错，内存中没有用户数据");
                return;
            }
            List<TradeDetailResultCollectionVO> TradeDetailResultCollectionVO = new List<TradeDetailResultCollectionVO>();
            // When no TradeData entry exists, FillData is not called and the grid is left
            // unchanged. A stored value of any other type makes the cast throw.
            if (tempUserDataVO.HtDataInfo.ContainsKey(EUserDataName.TradeData.ToString()))
            {
                TradeDetailResultCollectionVO = (List<TradeDetailResultCollectionVO>)(tempUserDataVO.HtDataInfo[EUserDataName.TradeData.ToString()]);
                FillData(TradeDetailResultCollectionVO);
            }
        }

    }
}

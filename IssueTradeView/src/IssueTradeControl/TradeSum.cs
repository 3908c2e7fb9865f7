/*
 * Shows per-commodity trade summaries in a grid with two linked filter combo boxes, one for
 * commodity code and one for name. The constructor wires the designer controls into the inherited
 * query framework. FillData turns the received list into a DataSet, keeps it in the inherited
 * dataSet field, then filters and sorts it, appends a total row and binds the result. Changing
 * either combo box re-filters that stored DataSet without a new query. A double-click passes the
 * row's commodity to the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using IssueService;
using System.Drawing;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueTradeView.Library;
using IssueTradeView.Handle;

namespace IssueTradeView.IssueTradeControl
{
    /// <summary>
    /// 交易汇总类
    /// </summary>
    public partial class TradeSum : DataQueryAbstract
    {
        /// <summary>
        /// TradeSum构造函数
        /// </summary>
        /// <param name="mainForm"></param>
        public TradeSum(IssueTrade mainForm)
        {
            // Must run first, because dgvTrade and contextMenuStripTrade are created here and are
            // passed to InitForm and InitContextMenuStrip below.
            InitializeComponent();
            issueTrade = mainForm;
            InitForm(dgvTrade);
            nodeName = "TradeSum";
            InitColumnInfo("TradeSum.ini", "TradeSum");
            InitContextMenuStrip(contextMenuStripTrade);
            SetTextInfo();
            SetFont();
        }

        /// <summary>
        /// 初始化控件的字体
        /// </summary>
        private void SetFont()
        {
            // Both filter boxes share the configured firm font, so their heights stay equal;
            // SetControlStyle relies on this when it aligns the name box using
            // cboCommodityID.Height.
            this.cboCommodityID.Font = this.cboCommodityName.Font = FormStyleConfig.FirmFont;
        }

        #region 设置样式
        /// <summary>
        /// 设置样式
        /// </summary>
        protected override void SetColor()
        {
            // Colours come from the shared SysColors palette. For each button, the mouse-down
            // colour equals the normal background, so pressing a button shows no extra change.
            this.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            ControlColorSet.SetColor(cboCommodityID);
            ControlColorSet.SetColor(cboCommodityName);

            this.btnRefresh.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnRefresh.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }

        /// <summary>
        /// 设置文本信息
        /// </summary>
        private void SetTextInfo()
        {
            // Resource strings replace the designer's fixed captions, so the labels and buttons
            // follow the loaded language.
            this.lbCommodityID.Text = IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnRefresh.Text = IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnRefresh");
            this.btnReset.Text = IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }
        #endregion

        /// <summary>
        /// 设置控件样式
        /// </summary>
        protected override void SetControlStyle()
        {
            // The style entry is looked up by this.Name, which the designer sets to "TradeSum", so
            // renaming the control breaks this lookup.
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name]
                , FormStyleConfig.queryFontScaleX);
            // After scaling, each control is re-centred vertically against its neighbour. The
            // refresh button is aligned to cboCommodityName and the reset button to lbCommodityID.
            cboCommodityID.Location = new Point(cboCommodityID.Location.X
              , FormStyleConfig.CalculateY(lbCommodityID, cboCommodityID.Height));
            cboCommodityName.Location = new Point(cboCommodityName.Location.X
             , FormStyleConfig.CalculateY(lbCommodityName, cboCommodityID.Height));
            btnRefresh.Location = new Point(btnRefresh.Location.X
               , FormStyleConfig.CalculateY(cboCommodityName, btnRefresh.Height));
            // Both buttons take their corner radius from the "IssueTrade" style entry, so they
            // match the main form's buttons.
            btnRefresh.FilletRadius = FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;
            btnReset.Location = new Point(btnReset.Location.X
               , FormStyleConfig.CalculateY(lbCommodityID, btnReset.Height));
            btnReset.FilletRadius = FormStyleConfig.controlStyleDic["IssueTrade"]["button.filletRadius"].Width;


        }

        /// <summary> 
        /// 初始化过滤条件
        /// </summary>
        public override void InitFilter()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            cboCommodityID.Items.Clear();
            cboCommodityName.Items.Clear();

            // Index 0 in both boxes means "all". FillData and the selection handler add a
            // condition only when SelectedIndex > 0.
            cboCommodityID.Items.Add(ResourceFields.SelectAll);
            cboCommodityName.Items.Add(ResourceFields.SelectAll);

            if (CommodityCollectionHandle.GetCommodityCollection() != null
                && CommodityCollectionHandle.GetCommodityCollection().Count > 0)
            {
                // Codes and names are added in the same pass, so index i in one box always matches
                // index i in the other. The selection handler depends on this when it copies an
                // index across.
                foreach (KeyValuePair<string, CommodityResultCollectionVO> keyValue in CommodityCollectionHandle.GetCommodityCollection())
                {
                    //只加载未到期的商品
                    if (keyValue.Value.CommodityStatus == 0)
                    {
                        cboCommodityID.Items.Add(keyValue.Key.ToString());
                        cboCommodityName.Items.Add(keyValue.Value.CommodityName.ToString());
                    }
                }
            }

            // Setting the index raises SelectedIndexChanged, which re-filters any DataSet already
            // loaded.
            cboCommodityID.SelectedIndex = 0;
            cboCommodityName.SelectedIndex = 0;
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="o"></param>
        internal override void FillData(object o)
        {
            // The argument must be a List<TradeSumResultCollectionVO>; any other type throws
            // InvalidCastException here.
            List<TradeSumResultCollectionVO> tradeSumList = (List<TradeSumResultCollectionVO>)o;

            // Starting with " 1=1 " lets each condition be appended with " and ". For example,
            // code A01 gives " 1=1  and CommodityID = 'A01'". Single quotes are doubled for the
            // DataView expression, so O'K becomes 'O''K'.
            string filter = " 1=1 ";

            if (cboCommodityID.SelectedIndex > 0)
            {
                filter = filter + " and CommodityID = '" + cboCommodityID.Text.Replace("'", "''") + "'";
            }

            if (cboCommodityName.SelectedIndex > 0)
            {
                filter = filter + " and CommodityName = '" + cboCommodityName.Text.Replace("'", "''") + "'";
            }

            // This replaces the stored DataSet, so later combo box changes filter the newest data.
            dataSet = GetTradeDataSet(tradeSumList);

            if (dataSet != null)
            {
                // The visible rows are the filtered table sorted by CommodityID in descending
                // order.
                DataTable dataSort = DataGridViewCommon.DataTableSort(dataSet.Tables["TradeTable"], filter, "CommodityID", "Desc");

                if (dataSort != null)
                {
                    AddTotalRows(dataSort.DefaultView);
                }

                dgvTrade.DataSource = dataSort.DefaultView;

            }
        }

        /// <summary>
        /// 获取交易汇总数据集
        /// </summary>
        /// <param name="tradeInfoList">交易汇总数据集</param>
        /// <returns>交易汇总数据集</returns>
        private DataSet GetTradeDataSet(List<TradeSumResultCollectionVO> tradeInfoList)
        {
            // The DataSet is created before the try block, so even the catch path returns it,
            // holding whatever rows were added before the failure.
            DataSet dataSet = new DataSet();

            try
            {
                DataTable tradeTable = new DataTable("TradeTable");
                CreateDataTable(tradeTable);
                dataSet.Tables.Add(tradeTable);

                // An empty or null list still yields a table with columns but no rows, so the grid
                // shows headers only.
                if (tradeInfoList == null || tradeInfoList.Count == 0)
                {
                    return dataSet;
                }

                DataRow dataRow;
                for (int i = 0; i < tradeInfoList.Count; i++)
                {
                    TradeSumResultCollectionVO info = (TradeSumResultCollectionVO)tradeInfoList[i];

                    dataRow = tradeTable.NewRow();

                    // A value is written only when CreateDataTable defined that column, so the
                    // column set decides which fields are filled.
                    if (tradeTable.Columns.Contains("CommodityID"))
                    {
                        dataRow["CommodityID"] = info.CommodityID;
                    }
                    if (tradeTable.Columns.Contains("CommodityName"))
                    {
                        // The name comes from the commodity collection rather than the VO. It is
                        // "--" when the collection is null or lacks the code.
                        if (CommodityCollectionHandle.GetCommodityCollection() != null
                                && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(info.CommodityID))
                        {
                            dataRow["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[info.CommodityID].CommodityName;
                        }
                        else
                        {
                            dataRow["CommodityName"] = "--";
                        }
                        
                    }
                    if (tradeTable.Columns.Contains("BuyQty"))
                    {
                        dataRow["BuyQty"] = info.BuyQty;
                    }
                    if (tradeTable.Columns.Contains("BuyFee"))
                    {
                        dataRow["BuyFee"] = info.BuyFee;
                    }
                    if (tradeTable.Columns.Contains("BuyAverage"))
                    {
                        dataRow["BuyAverage"] = info.BuyAverage;
                    }
                    if (tradeTable.Columns.Contains("SellQty"))
                    {
                        dataRow["SellQty"] = info.SellQty;
                    }
                    if (tradeTable.Columns.Contains("SellFee"))
                    {
                        dataRow["SellFee"] = info.SellFee;
                    }
                    if (tradeTable.Columns.Contains("StorageFee"))
                    {
                        dataRow["StorageFee"] = info.StorageFee;
                    }
                    if (tradeTable.Columns.Contains("TrusteeFee"))
                    {
                        dataRow["TrusteeFee"] = info.TrusteeFee;
                    }

                    //信保费
                    if (tradeTable.Columns.Contains("InsuranceFee"))
                    {
                        dataRow["InsuranceFee"] = info.InsuranceFee;
                    }

                    if (tradeTable.Columns.Contains("SellAverage"))
                    {
                        dataRow["SellAverage"] = info.SellAverage;
                    }

                    tradeTable.Rows.Add(dataRow);
                }
                return dataSet;
            }
            catch (Exception)
            {
                return dataSet;
            }
        }

        /// <summary>
        /// 添加合计
        /// </summary>
        /// <param name="dataView"></param>
        protected override void AddTotalRows(DataView dataView)
        {
            // Any exception is swallowed, and the grid is then bound without a total row.
            try
            {
                //删除合计行
                if ((dataView.Count > 1) && (dataView[dataView.Count - 1].Row["CommodityID"].ToString() == ResourceFields.Totalize))
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }

                //添加合计行
                if (dataView.Count > 1)
                {
                    dataView.AllowNew = true;

                    long totalBuyQty = 0;
                    long totalSellQty = 0;

                    // Only buy and sell quantities are summed; fees and averages stay empty in the
                    // total row. Example: BuyQty values 10, 20 and 5 give 35.
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        totalBuyQty += UtilCommon.ConvertType.StrToLong(dataView[i].Row["BuyQty"].ToString());
                        totalSellQty += UtilCommon.ConvertType.StrToLong(dataView[i].Row["SellQty"].ToString());
                    }

                    string templateRes = IssueService.IssueMemoryData.GetInstance().IssueResourceManager.GetString("TotalNum");
                    // The fallback template is used when the resource is missing or empty.
                    templateRes = (null == templateRes || templateRes.Length == 0) ? "共{0}条" : templateRes;

                    DataRowView newRow = dataView.AddNew();
                    newRow["CommodityID"] = ResourceFields.Totalize;
                    // After AddNew the view count includes the new row, so Count - 1 is the number
                    // of data rows. Three rows give "共3条".
                    newRow["CommodityName"] = string.Format(templateRes, (dataView.Count - 1));
                    newRow["BuyQty"] = totalBuyQty;
                    newRow["SellQty"] = totalSellQty;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both combo boxes share this handler, which copies the changed index to the other box.
        /// That assignment raises the handler again for the other box, so filtering can run twice
        /// with the same condition.
        /// </summary>
        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox CBox = sender as ComboBox;
            string boxName = CBox.Name;
            if ("cboCommodityID".Equals(boxName))
            {
                cboCommodityName.SelectedIndex = CBox.SelectedIndex;
            }
            else if ("cboCommodityName".Equals(boxName))
            {
                cboCommodityID.SelectedIndex = CBox.SelectedIndex;
            }

            string filter = " 1=1 ";

            if (cboCommodityID.SelectedIndex > 0)
            {
                filter = filter + " and CommodityID = '" + cboCommodityID.Text.Replace("'", "''") + "'";
            }

            if (cboCommodityName.SelectedIndex > 0)
            {
                filter = filter + " and CommodityName = '" + cboCommodityName.Text.Replace("'", "''") + "'";
            }

            // dataSet is null until the first FillData, so selections made before then only change
            // the boxes. After that, filtering reuses stored data with no server query.
            if (dataSet != null)
            {
                DataTable dataSort = DataGridViewCommon.DataTableSort(dataSet.Tables["TradeTable"], filter, "CommodityID", "Desc");
                AddTotalRows(dataSort.DefaultView);
                this.dgvTrade.DataSource = dataSort.DefaultView;
            }
        }

        /// <summary>
        /// Both query entry points forward to the main form's queryData object.
        /// </summary>
        internal override void DataQuery()
        {
            issueTrade.queryData.TradeSumQuery();
        }

        internal override void TryDataQuery()
        {
            issueTrade.queryData.TryTradeSumQuery();
        }
        #region 控件事件
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData(Config.ButtonRefreshTime, false);
        }

        private void dgvTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only columns set to Programmatic sort mode are sorted through SortData; clicks on
            // other headers are ignored here.
            if (dgvTrade.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                SortData(e.ColumnIndex);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resetting only the code box is enough, because the selection handler moves the name
            // box to index 0 as well, which clears both filters.
            cboCommodityID.SelectedIndex = 0;
        }

        /// <summary>
        /// 双击数据界面给下单界面中交易代码赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTrade_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header and row-header clicks report index -1 and are ignored.
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }

            Dictionary<string, CommodityResultCollectionVO> commodityDictionary = CommodityCollectionHandle.GetCommodityCollection();
            string commodityID = (dgvTrade.Rows[e.RowIndex].Cells["CommodityID"].Value.ToString());
            // The main form is updated only for a listed commodity with status 0, the same rule
            // InitFilter uses. The total row's code is normally not a key, so double-clicking it
            // does nothing.
            if ((commodityDictionary.ContainsKey(commodityID)) && (commodityDictionary[commodityID].CommodityStatus == 0))
            {
                issueTrade.curCommodityID = (dgvTrade.Rows[e.RowIndex].Cells["CommodityID"].Value.ToString());
                issueTrade.UpdateOrderCommodityID(3);
            }
        }
        #endregion
    }
}

/*
 * Shows directed-placement trade records in a grid, with a filter bar for commodity code and name.
 * Results reach FillData as a list of result objects, and GetIssueSpecAssignTradeData copies them
 * into a DataTable whose columns come from the base column setup. CreateSql rebuilds the row
 * filter text from the two boxes, and BindingData shows the table keyed on TradeNo. AddTotalRows
 * keeps a single summary row at the end of the view. The search and reset buttons only rewrite the
 * filter and call the base refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using IssueService;

using IssueTradeView.Library;
using IssueTradeView.Handle;

using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using System.Drawing;
using OwnDrawControl.Zenvovel.Control.MyButton;


namespace IssueTradeView.IssueOperateControl
{
    public partial class IssuePecAssignTradeQuery : IssueDataQueryAbstract
    {
        /// <summary>
        /// InitializeComponent must run first because every later step touches the designer's
        /// controls. The grid, main form and node name go into base fields before the base helpers
        /// run, and the column layout is loaded from the ini file and section named here.
        /// </summary>
        public IssuePecAssignTradeQuery(IssueTrade mainForm)
        {
            InitializeComponent();

            this.currentDgv = this.dgvSpecAssignTradeQuery;
            this.issueTrade = mainForm;
            this.nodeName = "IssueSpecassignTradeQuery";		   
            this.SetColor();
            DataGridViewCommon.SetDgvStyle(this.dgvSpecAssignTradeQuery);  
            this.InitColumnInfo("IssueSpecassignTradeQuery.ini", "IssueSpecassignTradeQuery");
            this.SetControlStyle();            
            this.SetTextInfo();
        }

        #region 设置默认样式
        /// <summary>
        /// 设置默认样式
        /// </summary>
        protected override void SetColor()
        {
            this.BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;

            ControlColorSet.SetColor(this.tbCommodityID);
            ControlColorSet.SetColor(this.tbCommodityName);

            this.btnSearch.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnSearch.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            this.btnSearch.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            // The pressed colour equals the normal back colour, so a click shows no separate
            // shade. The reset button below follows the same pattern with the refresh palette.
            this.btnSearch.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;

            this.btnReset.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            this.btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }
        #endregion

        private void SetTextInfo()
        {
            // Captions are looked up by key in the shared resource manager and replace the
            // designer's fixed text.
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        /// <summary>
        /// 设置控件样式
        /// </summary>
        protected override void SetControlStyle()
        {
            // The style entry is chosen by this control's Name, which the designer sets to
            // "IssuePecAssignTradeQuery", so renaming the control changes which entry is used.
            FormStyleConfig.SetSubControlSize((Control)this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);

            // Centres the code label vertically with integer division: a 28-pixel bar and a
            // 17-pixel label give 14 - 8 = 6. X positions are kept throughout and only Y is
            // recomputed.
            this.lbCommodityID.Location = new System.Drawing.Point(this.lbCommodityID.Location.X, this.pnlFilter.Height / 2- this.lbCommodityID.Height / 2);            
            // Each later control takes its Y from the control before it, so the chain starts at
            // the centred label and these lines must stay in this order.
            this.lbCommodityName.Location = new System.Drawing.Point(this.lbCommodityName.Location.X, FormStyleConfig.CalculateY(this.lbCommodityID, this.lbCommodityName.Height));
                                   
            this.tbCommodityID.Location = new System.Drawing.Point(this.tbCommodityID.Location.X, FormStyleConfig.CalculateY(this.lbCommodityID, this.tbCommodityID.Height));
            this.tbCommodityName.Location = new System.Drawing.Point(this.tbCommodityName.Location.X, FormStyleConfig.CalculateY(this.lbCommodityName, this.tbCommodityName.Height));

            this.btnSearch.Location = new System.Drawing.Point(this.btnSearch.Location.X, FormStyleConfig.CalculateY(this.tbCommodityName, this.btnSearch.Height));
            this.btnReset.Location = new System.Drawing.Point(this.btnReset.Location.X, FormStyleConfig.CalculateY(this.btnSearch, this.btnReset.Height));
        }

        #region
        internal override void FillData(object objValue)
        {
            // The as-cast yields null for any other object type, and the builder treats that like
            // an empty list.
            List<IssueSpecassignTradeQueryResultCollectionVO> resultList = objValue as List<IssueSpecassignTradeQueryResultCollectionVO>;
            // The filter is rebuilt from the boxes' current text before the new data is bound.
            CreateSql();
            dataTable = GetIssueSpecAssignTradeData(resultList);
            BindingData("TradeNo");
        }

        private DataTable GetIssueSpecAssignTradeData(List<IssueSpecassignTradeQueryResultCollectionVO> resultList)
        {
            // CreateDataTable defines the columns. Each field below is copied only when its column
            // exists, so the configured columns decide which values appear, and an absent column
            // is skipped rather than throwing.
            DataTable specassignTable = new DataTable("SpecassignTrade");
            try
            {
                CreateDataTable(specassignTable);

                // An empty or null result still returns the table with its columns, so the grid
                // keeps its headers.
                if (resultList == null || resultList.Count == 0)
                {                   
                    return specassignTable;                    
                }

                foreach (IssueSpecassignTradeQueryResultCollectionVO iSpecassignTradeQueryResultCollectionVO in resultList)
                {
                    DataRow row = specassignTable.NewRow();
                    if (specassignTable.Columns.Contains("TradeNo"))
                    {
                        row["TradeNo"] = iSpecassignTradeQueryResultCollectionVO.TradeNo;
                    }

                    if (specassignTable.Columns.Contains("AssignID"))
                    {
                        row["AssignID"] = iSpecassignTradeQueryResultCollectionVO.AssignID;
                    }

                    if (specassignTable.Columns.Contains("SpecPlanID"))
                    {
                        row["SpecPlanID"] = iSpecassignTradeQueryResultCollectionVO.SpecPlanID;
                    }

                    if (specassignTable.Columns.Contains("CommodityID"))
                    {
                        row["CommodityID"] = iSpecassignTradeQueryResultCollectionVO.CommodityID;
                    }

                    if (specassignTable.Columns.Contains("CommodityName"))
                    {
                        // Names come from the shared commodity collection, not the result. A code
                        // absent there, or no collection at all, shows "--".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(iSpecassignTradeQueryResultCollectionVO.CommodityID))
                        {
                            row["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[iSpecassignTradeQueryResultCollectionVO.CommodityID].CommodityName;
                        }
                        else
                        {
                            row["CommodityName"] = "--";
                        }
                    }

                    if (specassignTable.Columns.Contains("SpecassignStartDate"))
                    {
                        row["SpecassignStartDate"] = iSpecassignTradeQueryResultCollectionVO.StartDate;
                    }

                    if (specassignTable.Columns.Contains("SpecassignEndDate"))
                    {
                        row["SpecassignEndDate"] = iSpecassignTradeQueryResultCollectionVO.EndDate;
                    }

                    if (specassignTable.Columns.Contains("RationPrice"))
                    {
                        row["RationPrice"] = iSpecassignTradeQueryResultCollectionVO.TradePrice;
                    }

                    if (specassignTable.Columns.Contains("RationQuantity"))
                    {
                        row["RationQuantity"] = iSpecassignTradeQueryResultCollectionVO.TradeQuantity;
                    }

                    if (specassignTable.Columns.Contains("TradeTime"))
                    {
                        row["TradeTime"] = iSpecassignTradeQueryResultCollectionVO.TradeTime;
                    }

                    if (specassignTable.Columns.Contains("TradeDate"))
                    {
                        // The date is the part of TradeTime before the first space. A value "A B"
                        // gives "A", and a value with no space is copied whole.
                        row["TradeDate"] = iSpecassignTradeQueryResultCollectionVO.TradeTime.Split(' ')[0];
                    }

                    if (specassignTable.Columns.Contains("Payment"))
                    {
                        row["Payment"] = iSpecassignTradeQueryResultCollectionVO.Payment;
                    }

                    if (specassignTable.Columns.Contains("Fee"))
                    {
                        row["Fee"] = iSpecassignTradeQueryResultCollectionVO.Fee;
                    }
                    
                    specassignTable.Rows.Add(row);
                }
            }
            catch (Exception e)
            {
                // On any failure, such as a null TradeTime, the error is logged and the rows added
                // so far are still returned.
                IssueMemoryData.GetInstance().IssueLogger.Error("定向配售数据集生成datatable出错： " + e.Message);
            }

            return specassignTable;
        }

        protected override void AddTotalRows(DataView dataView, DataGridView dgv)
        {
            // An empty view or a single row gets no total row.
            if (dataView == null || dataView.Count <= 1)
            {
                return;
            }

            try
            {
                // A total row left from an earlier call is removed first so it is not summed
                // again. The cast makes this a reference comparison with ResourceFields.Totalize.
                if (dataView[dataView.Count - 1].Row["CommodityID"] == (object)ResourceFields.Totalize)
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }

                if (dataView.Count > 1)
                {
                    dataView.AllowNew = true;

                    long iRationQuantity = 0;
                    double iPayment = 0;
                    double iFee = 0;                    

                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // Sums go through each cell's string form. A cell that does not parse,
                        // such as an empty one, throws, and the catch below leaves the view
                        // without a total row.
                        iRationQuantity += long.Parse(dataView[i].Row["RationQuantity"].ToString());
                        iPayment += double.Parse(dataView[i].Row["Payment"].ToString());
                        iFee += double.Parse(dataView[i].Row["Fee"].ToString());                        
                    }

                    DataRowView drv = dataView.AddNew();
                    drv["CommodityID"] = ResourceFields.Totalize;
                    // AddNew has already added the new row to Count, so Count - 1 is the number of
                    // data rows: three trades give Count 4 and the text 共3条.
                    drv["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                    drv["RationQuantity"] = iRationQuantity;
                    drv["Payment"] = iPayment;
                    drv["Fee"] = iFee;
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("定向配售成交记录添加合计行出错： " + ex.Message);
            }
        }
        #endregion

        internal override void DataQuery()
        {
            // Asks the main form's query object to run the request; this control fetches nothing
            // itself.
            this.issueTrade.queryData.IssueSpecAssignTradeQuery();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt before the refresh so the refresh uses the boxes' current
            // text.
            CreateSql();
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        private void CreateSql()
        {
            // The always-true "1=1" lets each condition be appended with " and" whether or not an
            // earlier one was added. With both boxes empty, every row passes.
            this.sql = "1=1";

            if (!string.IsNullOrEmpty(tbCommodityID.Text))
            {
                // Single quotes are doubled so the typed text stays inside the literal: O'K
                // becomes CommodityID='O''K'. Matching is exact, not partial.
                sql += string.Format(" and CommodityID='{0}'", this.tbCommodityID.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(tbCommodityName.Text))
            {
                sql += string.Format(" and CommodityName='{0}'", this.tbCommodityName.Text.Replace("'", "''"));
            }
        }

        #region IssueDataQueryAbstract成员
        internal override void MemoryDataQuery()
        {
            // Rebinds the data already held without calling DataQuery, keyed on TradeNo as
            // FillData is.
            BindingData("TradeNo");
        }
        #endregion

        private void btnReset_Click(object sender, EventArgs e)
        {
            // This leaves the same filter that CreateSql would build from empty boxes.
            this.tbCommodityID.Text = string.Empty;
            this.tbCommodityName.Text = string.Empty;
            this.sql = "1=1";
            ButtonRefreshData(Config.ButtonRefreshTime);
        }
    }
}

/*
 * Shows directed placement order records in a grid, filtered by commodity code and name. DataQuery
 * asks the main form's queryData for the records. FillData takes the returned list and turns it
 * into a DataTable, which it stores in the inherited dataTable field. It then calls BindingData
 * with "AssignID". The inherited sql field holds the row filter, which CreateSql rebuilds from the
 * two text boxes. The search and reset buttons rewrite sql and then call ButtonRefreshData.
 * MemoryDataQuery rebinds the table already stored, leaving sql as it was last set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using System.Windows.Forms;
using IssueService;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// 定向配售申报查询
    /// </summary>
    public partial class IssuePecAssignOrderQuery : IssueDataQueryAbstract
    {
        public IssuePecAssignOrderQuery(IssueTrade mainForm)
        {
            // InitializeComponent must run first, because every later call reads the controls it
            // creates.
            InitializeComponent();
            currentDgv = dgvIssueSpecAssignOrderQuery;
            issueTrade = mainForm;
            nodeName = "IssueSpecassignOrderQuery";
            SetColor();//设置界面颜色
            DataGridViewCommon.SetDgvStyle(dgvIssueSpecAssignOrderQuery);
            // The column layout is read from the named ini file under the given section, so
            // renaming either changes which columns the grid shows.
            InitColumnInfo("IssueSpecassignOrderQuery.ini", "IssueSpecassignOrderQuery");//配置用户表头
            SetControlStyle();//设置界面样式
            SetTextInfo();
        }


        /// <summary>
        /// 设置界面颜色
        /// </summary>
        protected override void SetColor()
        {
            #region IssueSpecassignOrderQuery

            // Background and text colors come from the shared SysColors palette instead of the
            // designer values. The two buttons get different palette entries.
            BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            ForeColor = SYSCommon.Library.SysColors.ForeColor;
            ControlColorSet.SetColor(tbCommodityID);
            ControlColorSet.SetColor(tbCommodityName);

            btnSearch.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnSearch.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnSearch.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnSearch.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;

            btnReset.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;

            #endregion
        }
        private void SetTextInfo()
        {
            // Replaces the designer's fixed label and button texts with resource strings looked up
            // by key.
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");

            btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }
        protected override void SetControlStyle()
        {
            // The size entry is looked up by this.Name, which the designer sets to
            // "IssuePecAssignOrderQuery".
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);
            // Centers the first label vertically in the filter panel. Each following control is
            // aligned against the one before it, so this line must come first. Example with
            // integer division: panel height 28, label height 17 gives 14 - 8 = 6.
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            tbCommodityID.Location = new Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            tbCommodityName.Location = new Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));
            btnSearch.Location = new Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnReset.Height));

        }
        /// <summary>
        /// 将定向配售数据保存在数据集中，构造成DataView，填充至dgv
        /// </summary>
        /// <param name="o"></param>
        internal override void FillData(Object o)
        {
            // The as-cast yields null if o is not this list type. The table built from it then has
            // columns but no rows.
            var resultList = o as List<IssueSpecassignOrderQueryResultCollectionVO>;
            // Rebuilds the filter so the binding matches what the text boxes hold now.
            CreateSql();
            dataTable = GetIssueSpecAssignOrderData(resultList);
            BindingData("AssignID");
        }
        /// <summary>
        /// 获取定向配售数据集
        /// </summary>
        /// <param name="resultList"></param>
        /// <returns></returns>
        private DataTable GetIssueSpecAssignOrderData(List<IssueSpecassignOrderQueryResultCollectionVO> resultList)
        {
            DataTable table = new DataTable("SpecassignOrder");
            try
            {
                // The columns come from CreateDataTable, and each assignment below checks
                // Columns.Contains first. A column that CreateDataTable does not create is
                // skipped, not treated as an error.
                CreateDataTable(table);
                if (resultList == null || resultList.Count==0)
                {
                    return table;
                }
               
                foreach (var item in resultList)
                {
                    DataRow row = table.NewRow();
                    if (table.Columns.Contains("AssignID"))
                    {
                        row["AssignID"] = item.AssignID;
                    }
                    if (table.Columns.Contains("SpecPlanID"))
                    {
                        row["SpecPlanID"] = item.SpecPlanID;
                    }
                    if (table.Columns.Contains("CommodityID"))
                    {
                        row["CommodityID"] = item.CommodityID;
                    }
                    if (table.Columns.Contains("CommodityName"))
                    {
                        // The name comes from the cached commodity collection. If that collection
                        // is null or has no entry for the ID, the cell shows "--".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null && CommodityCollectionHandle.GetCommodityCollection().ContainsKey(item.CommodityID))
                        {
                            row["CommodityName"] = CommodityCollectionHandle.GetCommodityCollection()[item.CommodityID].CommodityName;
                        }
                        else
                        {
                            row["CommodityName"] = "--";
                        }
                    }
                    if (table.Columns.Contains("SpecassignStartDate"))
                    {
                        row["SpecassignStartDate"] = item.StartDate;
                    }
                    if (table.Columns.Contains("SpecassignEndDate"))
                    {
                        row["SpecassignEndDate"] = item.EndDate;
                    }
                    if (table.Columns.Contains("SpecAssignPrice"))
                    {
                        row["SpecAssignPrice"] = item.SpecAssignPrice;
                    }
                    if (table.Columns.Contains("AssignQty"))
                    {
                        row["AssignQty"] = item.AssignQty;
                    }                 
                    if (table.Columns.Contains("CreateTime"))
                    {
                        row["CreateTime"] = item.CreateTime;
                    }
                    if (table.Columns.Contains("FrozenAssignPayment"))
                    {
                        // The record's AssignPayment and AssignFee fill the columns named
                        // FrozenAssignPayment and FrozenAssignFee, which AddTotalRows sums.
                        row["FrozenAssignPayment"] = item.AssignPayment;
                    }
                    if (table.Columns.Contains("FrozenAssignFee"))
                    {
                        row["FrozenAssignFee"] = item.AssignFee;
                    }
                    table.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and the rows added so far are still returned.
                IssueMemoryData.GetInstance().IssueLogger.Error("定向配售数据集生成datatable出错：" + ex.Message);
            }
            return table;
        }
        /// <summary>
        /// 添加定向配售合计行
        /// 合计定向配售量，冻结资金，冻结手续费
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="dgv"></param>
        protected override void AddTotalRows(DataView dataView, DataGridView dgv)
        {
            // Needs at least two rows. A view with zero or one row gets no total row.
            if(dataView==null || dataView.Count <= 1)
            {
                return;
            }
            try
            {              
                DataRowView rowView;
                // A total row left from an earlier pass is recognised by its CommodityID marker
                // and removed, so it is not summed again.
                if (dataView[dataView.Count - 1].Row["CommodityID"].ToString() == ResourceFields.Totalize) //删除合计行
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }
                // Checked again after the deletion. For example, one data row plus an old total
                // row passes the first check, but after the delete only one row is left, so no new
                // total is added.
                if (dataView.Count > 1)
                {
                    dataView.AllowNew = true;
                    long lQty = 0, lTmpQty;
                    double dFrozenPayment = 0, dFrozenFee = 0, dTmpFrozenPayment = 0, dTmpFrozenFee = 0;
                    for(int i=0;i<dataView.Count;i++)
                    {
                        // Values are parsed from their string form. An empty or non-numeric cell
                        // throws, the catch below logs it, and no total row is added.
                        lTmpQty = long.Parse(dataView[i].Row["AssignQty"].ToString());
                        lQty += lTmpQty;

                        dTmpFrozenPayment = double.Parse(dataView[i].Row["FrozenAssignPayment"].ToString());
                        dFrozenPayment += dTmpFrozenPayment;

                        dTmpFrozenFee = double.Parse(dataView[i].Row["FrozenAssignFee"].ToString());
                        dFrozenFee += dTmpFrozenFee;
                    }
                    rowView = dataView.AddNew();
                    rowView["CommodityID"] = ResourceFields.Totalize;
                    // AddNew already counts the new row in dataView.Count, so subtracting one
                    // gives the number of data rows. Three data rows give "共3条".
                    rowView["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                    rowView["AssignQty"] = lQty;
                    rowView["FrozenAssignPayment"] = dFrozenPayment;
                    rowView["FrozenAssignFee"] = dFrozenFee;
                }
            }
            catch(Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("添加定向配售记录合计行出错： " + ex.Message);
            }
            
        }
        /// <summary>
        /// 从服务器请求数据
        /// </summary>
        internal override void DataQuery()
        {
            // Only sends the request. The records reach this control later through FillData.
            issueTrade.queryData.IssueSpecAssignOrderQuery();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            CreateSql();
            // The filter is rebuilt before the refresh so the refresh uses the current text box
            // values.
            ButtonRefreshData(Config.ButtonRefreshTime);
            
        }
        /// <summary>
        /// 创建过滤条件
        /// </summary>
        private void CreateSql()
        {
            // The "1=1" base lets each condition be appended with " and ". Single quotes are
            // doubled inside the literal, so A'B becomes 'A''B'. Both conditions are exact
            // equality matches.
            sql = "1=1";
            if (!string.IsNullOrEmpty(tbCommodityID.Text))
            {
                sql += string.Format(" and CommodityID='{0}'", tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(tbCommodityName.Text))
            {
                sql += string.Format(" and CommodityName='{0}'", tbCommodityName.Text.Replace("'", "''"));
            }
        }
        internal override void MemoryDataQuery()
        {
            // Does not call CreateSql, so the filter stays the one set by the last fill, search or
            // reset, even if the text boxes have changed since.
            BindingData("AssignID");
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            tbCommodityID.Text = string.Empty;
            tbCommodityName.Text = string.Empty;
            // Setting sql directly gives the same result as calling CreateSql with both boxes
            // empty.
            sql = "1=1";
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

    }
}

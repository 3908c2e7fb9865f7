/*
 * Shows ratio placing trades in a grid that can be filtered by commodity code and name, with a
 * summary row under the trades. Incoming results reach FillData as a list, are copied into a fresh
 * DataTable in dataTable, and are bound through the inherited BindingData. CreateSql rebuilds the
 * filter text in sql from the two text boxes before each bind. The search and reset buttons also
 * set sql before they call ButtonRefreshData. The constructor must run InitializeComponent first,
 * then the colour, column and layout setup, and the resource texts last.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService;
using IssueTradeView.Handle;
using IssueTradeView.Library;
using OwnDrawControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IssueTradeView.IssueOperateControl
{
    public class IssueRatioTradeQuery : IssueDataQueryAbstract
    {
        /// <summary>
        /// Never assigned in this class, so it stays null and Dispose goes straight to
        /// base.Dispose.
        /// </summary>
        private IContainer components;
        private Panel pnlRatioTradeQuery;
        /// <summary>
        /// Strip docked at the top of the control, 28 high as designed; its height is the basis for
        /// centring the filter controls in SetControlStyle.
        /// </summary>
        private Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSearch;
        /// <summary>
        /// Read-only grid with single full-row selection; the constructor makes it currentDgv, and
        /// it receives data only through binding.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvRatioTradeQuery;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityID;
        private Label lbCommodityName;
        private Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;

        //比例配售成交查询
        public IssueRatioTradeQuery(IssueTrade mainForm)
        {
            // Must run first, because every later step uses controls that it creates.
            this.InitializeComponent();
            //定义当前DGV
            this.currentDgv = dgvRatioTradeQuery;
            // Kept for DataQuery, which starts the query through this main form's queryData.
            issueTrade = mainForm;
            //定义配置文件节点名称
            this.nodeName = "IssueRadiotradeQuery";
            //设置配色
            this.SetColor();
            DataGridViewCommon.SetDgvStyle(dgvRatioTradeQuery);
            //控件尺寸初始化
            this.InitColumnInfo("IssueRadiotradeQuery.ini", "IssueRadiotradeQuery");
            // SetControlStyle looks up its size entry by Name, which InitializeComponent set to
            // "IssueRatioTradeQuery", so this call depends on InitializeComponent having run.
            this.SetControlStyle();

            //设置文本
            this.SetTextInfo();
        }


        /// <summary>
        /// Applies the shared colour scheme. The search button uses the select colours and the
        /// reset button uses the refresh colours. For each button the mouse-down colour equals its
        /// normal back colour, so pressing shows only the hover change.
        /// </summary>
        protected override void SetColor()
        {
            BackColor = SYSCommon.Library.SysColors.IssueDgvBackColor;
            ForeColor = SYSCommon.Library.SysColors.ForeColor;

            ControlColorSet.SetColor(tbCommodityID);
            ControlColorSet.SetColor(tbCommodityName);

            //查询按钮
            btnSearch.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnSearch.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnSearch.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnSearch.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;

            //重置按钮
            btnReset.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnReset.BackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
            btnReset.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.RefreshButtonMouseMoveBackColor;
            btnReset.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.RefreshButtonBackColor;
        }

        /// <summary>
        /// Replaces the designer's fixed Chinese captions with strings from the shared resource
        /// manager; it runs last in the constructor so these texts are the ones shown.
        /// </summary>
        private void SetTextInfo()
        {
            lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            // The Y positions below are computed after this call, so they use whatever sizes it
            // leaves.
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[Name], FormStyleConfig.queryFontScaleX);

            // The ID label is centred vertically in the filter panel, and the other controls are
            // placed from it. Example: a height of 28 and a label of 17 give 28/2 - 17/2 = 14 - 8
            // = 6 in integer division.
            lbCommodityID.Location = new Point(lbCommodityID.Location.X, pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            // Each control is placed from the control before it in a chain: name label from ID
            // label, ID box from ID label, name box from name label, search from name box, reset
            // from search. Reordering these lines would make a control read its reference's Y
            // before that Y is updated.
            lbCommodityName.Location = new Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            tbCommodityID.Location = new Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            tbCommodityName.Location = new Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));
            btnSearch.Location = new Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            btnReset.Location = new Point(btnReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnReset.Height));
        }

        /// <summary>
        /// The input is cast with as, so anything other than this list type arrives as null and
        /// binds an empty table.
        /// </summary>
        internal override void FillData(object o)
        {
            List<IssueRadiotradeQueryResultCollectionVO> resultList = o as List<IssueRadiotradeQueryResultCollectionVO>;
            // The filter is rebuilt from the current text boxes before new data is bound, so
            // arriving data keeps the user's filter.
            CreateSql();
            dataTable = GetIssueRatioTradeData(resultList);
            BindingData("TradeNo");
        }

        /// <summary>
        /// Builds a new table on every call. Columns come from CreateDataTable, rows from the
        /// result objects, and the display name is looked up by commodity code.
        /// </summary>
        private DataTable GetIssueRatioTradeData(List<IssueRadiotradeQueryResultCollectionVO> resultList)
        {
            //实例化一个dataTable对象
            DataTable returnTable = new DataTable("RatioTrade");
            // Any exception is logged and the table is returned with the rows added before the
            // failure.
            try
            {
                //创建数据表
                CreateDataTable(returnTable);
                // A null or empty result still returns the table with its columns, so the grid
                // shows an empty list.
                if (resultList == null || resultList.Count == 0)
                {
                    return returnTable;
                }
                // One row variable is reused; each pass gets a fresh row from NewRow.
                DataRow dataRow;
                foreach (IssueRadiotradeQueryResultCollectionVO result in resultList)
                {
                    dataRow = returnTable.NewRow();

                    // Only columns that CreateDataTable created are filled; fields without a
                    // column are skipped.
                    if (returnTable.Columns.Contains("TradeNo"))
                    {
                        dataRow["TradeNo"] = result.TradeNo;
                    }

                    if (returnTable.Columns.Contains("AssignID"))
                    {
                        dataRow["AssignID"] = result.AssignID;
                    }

                    if (returnTable.Columns.Contains("AssignPlanID"))
                    {
                        dataRow["AssignPlanID"] = result.AssignPlanID;
                    }

                    if (returnTable.Columns.Contains("CommodityID"))
                    {
                        dataRow["CommodityID"] = result.CommodityID;
                    }

                    if (returnTable.Columns.Contains("CommodityName"))
                    {
                        // The name comes from the commodity collection. If there is no collection,
                        // or the code is not in it, the cell shows "--".
                        if (CommodityCollectionHandle.GetCommodityCollection() != null &&
                            CommodityCollectionHandle.GetCommodityCollection().ContainsKey(result.CommodityID))
                        {
                            dataRow["CommodityName"] =
                                CommodityCollectionHandle.GetCommodityCollection()[result.CommodityID].CommodityName;
                        }
                        else
                        {
                            dataRow["CommodityName"] = "--";
                        }
                    }

                    if (returnTable.Columns.Contains("RegistDate"))
                    {
                        dataRow["RegistDate"] = result.RegistDate;
                    }

                    if (returnTable.Columns.Contains("RadioStartDate"))
                    {
                        // Column names and property names differ here and below: RadioStartDate
                        // takes StartDate, RadioEndDate takes EndDate, RationPrice takes
                        // TradePrice and RationQuantity takes TradeQuantity.
                        dataRow["RadioStartDate"] = result.StartDate;
                    }

                    if (returnTable.Columns.Contains("RadioEndDate"))
                    {
                        dataRow["RadioEndDate"] = result.EndDate;
                    }

                    if (returnTable.Columns.Contains("RationPrice"))
                    {
                        dataRow["RationPrice"] = result.TradePrice;
                    }

                    if (returnTable.Columns.Contains("RationQuantity"))
                    {
                        dataRow["RationQuantity"] = result.TradeQuantity;
                    }

                    if (returnTable.Columns.Contains("Payment"))
                    {
                        dataRow["Payment"] = result.Payment;
                    }

                    if (returnTable.Columns.Contains("Fee"))
                    {
                        dataRow["Fee"] = result.Fee;
                    }

                    if (returnTable.Columns.Contains("TradeTime"))
                    {
                        dataRow["TradeTime"] = result.TradeTime;
                    }

                    if (returnTable.Columns.Contains("BSFlag"))
                    {
                        // The flag is used as an index into BuySell. A value outside its range
                        // throws and stops the loop through the catch below.
                        dataRow["BSFlag"] = ResourceFields.BuySell[(int)result.BSFlag];
                    }

                    if (returnTable.Columns.Contains("TradeDate"))
                    {
                        dataRow["TradeDate"] = result.TradeDate;
                    }
                    // A row is added only after all its cells are set, so a row whose filling
                    // throws is not in the returned table.
                    returnTable.Rows.Add(dataRow);
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售成交数据集生成datatable出错：" + ex.Message);
            }

            return returnTable;
        }

        /// <summary>
        /// Recomputes the summary row at the end of the view from the quantity, payment and fee of
        /// every trade row.
        /// </summary>
        protected override void AddTotalRows(DataView dataView, DataGridView dgv)
        {
            // Zero or one row gets no summary row. A lone summary row left from an earlier pass is
            // not removed here.
            if (dataView == null || dataView.Count <= 1)
            {
                return;
            }
            try
            {
                // If the last row is the summary row from an earlier pass, it is removed first so
                // its figures are not summed into the new totals.
                if (dataView[dataView.Count - 1].Row["CommodityID"] == (object)ResourceFields.Totalize)
                {
                    // The view must allow deletion before Delete is called.
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }
                // Checked again after the removal: two trades get a summary row, a single trade
                // does not.
                if (dataView.Count > 1)
                {
                    // AddNew needs AllowNew on the view.
                    dataView.AllowNew = true;
                    // Quantity is summed as long and money as double. Example: two trades of 100
                    // and 250 with payments 1000 and 2500 give 350 and 3500.
                    long rationQuantity = 0;
                    double payment = 0;
                    double fee = 0;

                    // Every value is parsed from its string form. An empty cell or a non-numeric
                    // value throws, the catch logs it, and no summary row is added.
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        rationQuantity += long.Parse(dataView[i].Row["RationQuantity"].ToString());
                        payment += double.Parse(dataView[i].Row["Payment"].ToString());
                        fee += double.Parse(dataView[i].Row["Fee"].ToString());
                    }
                    DataRowView dataRowView = dataView.AddNew();

                    dataRowView["CommodityID"] = ResourceFields.Totalize; //"合计";
                    // Count already includes the row just added, so one is taken off. Example: 3
                    // trades give a Count of 4 and the text "共3条".
                    dataRowView["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                    dataRowView["RationQuantity"] = rationQuantity;
                    dataRowView["Payment"] = payment;
                    dataRowView["Fee"] = fee;
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售成交查询添加合计行出错： " + ex.Message);
            }
        }

        /// <summary>
        /// Only starts the query through the main form; this method does not touch the grid or
        /// dataTable.
        /// </summary>
        internal override void DataQuery()
        {
            issueTrade.queryData.IssueRatioTradeQuery();
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt first so the refresh uses the text now in the boxes;
            // ButtonRefreshTime is passed through unchanged.
            CreateSql();
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        private void CreateSql()
        {
            // Starting from "1=1" lets each filter append " and ..." whether or not an earlier one
            // was added.
            sql = "1=1";
            //增加查询条件
            if (!string.IsNullOrEmpty(tbCommodityID.Text)) //请输入商品代码
            {
                // Single quotes are doubled so the typed text stays a string literal in the
                // filter. Example: A'1 becomes "1=1 and CommodityID='A''1'".
                sql += string.Format(" and CommodityID='{0}'", tbCommodityID.Text.Replace("'", "''"));
            }
            //增加查询条件
            if (!string.IsNullOrEmpty(tbCommodityName.Text)) //请输入商品名称
            {
                // Both conditions use exact equality with no wildcard, and they are joined by and,
                // so with both boxes filled a trade must match code and name.
                sql += string.Format(" and CommodityName='{0}'", tbCommodityName.Text.Replace("'", "''"));
            }
        }

        internal override void MemoryDataQuery()
        {
            // Rebinds the table already held with the current filter and the same TradeNo key as
            // FillData, without building new data.
            BindingData("TradeNo");
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing both boxes means a later FillData, which calls CreateSql, also ends with no
            // filter.
            tbCommodityID.Text = string.Empty;
            tbCommodityName.Text = string.Empty;
            // Same result as CreateSql with both boxes empty, set directly because the boxes were
            // just cleared.
            sql = "1=1";
            ButtonRefreshData(Config.ButtonRefreshTime);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are released
            // through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the filter panel is docked at the top at 28 high and the grid fills the
        /// rest. Users cannot add, delete or resize rows, but they can reorder columns. The search
        /// and reset buttons get their Click handlers here, and the captions set here are
        /// overwritten later by SetTextInfo.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IssueRatioTradeQuery));
            this.pnlRatioTradeQuery = new System.Windows.Forms.Panel();
            this.dgvRatioTradeQuery = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.tbCommodityName = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.tbCommodityID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.btnSearch = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlRatioTradeQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatioTradeQuery)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRatioTradeQuery
            // 
            this.pnlRatioTradeQuery.Controls.Add(this.dgvRatioTradeQuery);
            this.pnlRatioTradeQuery.Controls.Add(this.pnlFilter);
            this.pnlRatioTradeQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRatioTradeQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlRatioTradeQuery.Name = "pnlRatioTradeQuery";
            this.pnlRatioTradeQuery.Size = new System.Drawing.Size(829, 300);
            this.pnlRatioTradeQuery.TabIndex = 0;
            // 
            // dgvRatioTradeQuery
            // 
            this.dgvRatioTradeQuery.AllowUserToAddRows = false;
            this.dgvRatioTradeQuery.AllowUserToDeleteRows = false;
            this.dgvRatioTradeQuery.AllowUserToOrderColumns = true;
            this.dgvRatioTradeQuery.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvRatioTradeQuery.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRatioTradeQuery.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRatioTradeQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRatioTradeQuery.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvRatioTradeQuery.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRatioTradeQuery.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRatioTradeQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRatioTradeQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRatioTradeQuery.EnableHeadersVisualStyles = false;
            this.dgvRatioTradeQuery.IsScrollHVisible = true;
            this.dgvRatioTradeQuery.Location = new System.Drawing.Point(0, 28);
            this.dgvRatioTradeQuery.MultiSelect = false;
            this.dgvRatioTradeQuery.Name = "dgvRatioTradeQuery";
            this.dgvRatioTradeQuery.ReadOnly = true;
            this.dgvRatioTradeQuery.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRatioTradeQuery.RowHeadersVisible = false;
            this.dgvRatioTradeQuery.RowHeadersWidth = 23;
            this.dgvRatioTradeQuery.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvRatioTradeQuery.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRatioTradeQuery.RowTemplate.Height = 23;
            this.dgvRatioTradeQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRatioTradeQuery.Size = new System.Drawing.Size(829, 272);
            this.dgvRatioTradeQuery.TabIndex = 35;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.tbCommodityName);
            this.pnlFilter.Controls.Add(this.tbCommodityID);
            this.pnlFilter.Controls.Add(this.lbCommodityName);
            this.pnlFilter.Controls.Add(this.lbCommodityID);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(829, 28);
            this.pnlFilter.TabIndex = 34;
            // 
            // btnReset
            // 
            this.btnReset.Angle = 0;
            this.btnReset.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReset.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnReset.BrushColorTop = System.Drawing.Color.Blue;
            this.btnReset.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnReset.FilletRadius = 2;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.IsSpecialBackColor = false;
            this.btnReset.Location = new System.Drawing.Point(472, 1);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.Busy;
            this.btnReset.TabIndex = 139;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // tbCommodityName
            // 
            this.tbCommodityName.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityName.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.StringType;
            this.tbCommodityName.Location = new System.Drawing.Point(270, 6);
            this.tbCommodityName.Name = "tbCommodityName";
            this.tbCommodityName.Size = new System.Drawing.Size(120, 23);
            this.tbCommodityName.TabIndex = 45;
            // 
            // tbCommodityID
            // 
            this.tbCommodityID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.StringType;
            this.tbCommodityID.Location = new System.Drawing.Point(76, 6);
            this.tbCommodityID.Name = "tbCommodityID";
            this.tbCommodityID.Size = new System.Drawing.Size(120, 23);
            this.tbCommodityID.TabIndex = 44;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(202, 8);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityName.TabIndex = 42;
            this.lbCommodityName.Text = "商品名称";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(8, 8);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityID.TabIndex = 43;
            this.lbCommodityID.Text = "商品代码";
            // 
            // btnSearch
            // 
            this.btnSearch.Angle = 0;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSearch.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSearch.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSearch.FilletRadius = 2;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.IsSpecialBackColor = false;
            this.btnSearch.Location = new System.Drawing.Point(410, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(56, 21);
            this.btnSearch.Style = OwnDrawControl.ControlStyleEnum.Busy;
            this.btnSearch.TabIndex = 38;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // IssueRatioTradeQuery
            // 
            this.Controls.Add(this.pnlRatioTradeQuery);
            this.Name = "IssueRatioTradeQuery";
            this.Size = new System.Drawing.Size(829, 300);
            this.pnlRatioTradeQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRatioTradeQuery)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}

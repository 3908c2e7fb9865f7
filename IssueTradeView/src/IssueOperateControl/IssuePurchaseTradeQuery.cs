/*
 * A WinForms user control that lists subscription payment trade records in a grid, with a filter
 * by commodity code and commodity name. Result objects arrive through FillData and are copied into
 * a DataTable whose columns come from the ini-driven setup in the base class; the table is then
 * bound with TradeNo as the key argument. The two text boxes feed a filter expression kept in the
 * inherited sql field, and both buttons rebuild that expression before asking the base class to
 * refresh. AddTotalRows keeps a single summary row of quantity, payment and fee at the bottom of
 * the view.
 */
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;
using IssueService;
using IssueTradeView.Library;
using OwnDrawControl;
using SYSCommon.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace IssueTradeView.IssueOperateControl
{
    /// <summary>
    /// 认购缴款查询
    /// </summary>
    public class IssuePurchaseTradeQuery : IssueDataQueryAbstract
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlPurchaseTradeQuery;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnSearch;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvPurchaseTradeQuery;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityName;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCommodityID;
        private System.Windows.Forms.Label lbCommodityName;
        private System.Windows.Forms.Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyButton.GnntButton btnReset;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components, so it is
            // disposed only when present and only on the managed-dispose path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssuePurchaseTradeQuery));
            this.pnlPurchaseTradeQuery = new System.Windows.Forms.Panel();
            this.dgvPurchaseTradeQuery = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.tbCommodityName = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.tbCommodityID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.btnSearch = new OwnDrawControl.Zenvovel.Control.MyButton.GnntButton();
            this.pnlPurchaseTradeQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchaseTradeQuery)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPurchaseTradeQuery
            // 
            this.pnlPurchaseTradeQuery.Controls.Add(this.dgvPurchaseTradeQuery);
            this.pnlPurchaseTradeQuery.Controls.Add(this.pnlFilter);
            this.pnlPurchaseTradeQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPurchaseTradeQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlPurchaseTradeQuery.Name = "pnlPurchaseTradeQuery";
            this.pnlPurchaseTradeQuery.Size = new System.Drawing.Size(592, 213);
            this.pnlPurchaseTradeQuery.TabIndex = 0;
            // 
            // dgvPurchaseTradeQuery
            // 
            this.dgvPurchaseTradeQuery.AllowUserToAddRows = false;
            this.dgvPurchaseTradeQuery.AllowUserToDeleteRows = false;
            this.dgvPurchaseTradeQuery.AllowUserToOrderColumns = true;
            this.dgvPurchaseTradeQuery.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvPurchaseTradeQuery.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPurchaseTradeQuery.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPurchaseTradeQuery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPurchaseTradeQuery.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dgvPurchaseTradeQuery.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPurchaseTradeQuery.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPurchaseTradeQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPurchaseTradeQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPurchaseTradeQuery.EnableHeadersVisualStyles = false;
            this.dgvPurchaseTradeQuery.IsScrollHVisible = true;
            this.dgvPurchaseTradeQuery.Location = new System.Drawing.Point(0, 28);
            this.dgvPurchaseTradeQuery.MultiSelect = false;
            this.dgvPurchaseTradeQuery.Name = "dgvPurchaseTradeQuery";
            this.dgvPurchaseTradeQuery.ReadOnly = true;
            this.dgvPurchaseTradeQuery.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPurchaseTradeQuery.RowHeadersVisible = false;
            this.dgvPurchaseTradeQuery.RowHeadersWidth = 23;
            this.dgvPurchaseTradeQuery.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvPurchaseTradeQuery.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPurchaseTradeQuery.RowTemplate.Height = 23;
            this.dgvPurchaseTradeQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPurchaseTradeQuery.Size = new System.Drawing.Size(592, 185);
            this.dgvPurchaseTradeQuery.TabIndex = 34;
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
            this.pnlFilter.Size = new System.Drawing.Size(592, 28);
            this.pnlFilter.TabIndex = 33;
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
            this.btnReset.Location = new System.Drawing.Point(465, 3);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.BlueGradual;
            this.btnReset.TabIndex = 139;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // tbCommodityName
            // 
            this.tbCommodityName.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityName.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Unknow;
            this.tbCommodityName.Location = new System.Drawing.Point(265, 4);
            this.tbCommodityName.Name = "tbCommodityName";
            this.tbCommodityName.Size = new System.Drawing.Size(120, 23);
            this.tbCommodityName.TabIndex = 57;
            // 
            // tbCommodityID
            // 
            this.tbCommodityID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbCommodityID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCommodityID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Unknow;
            this.tbCommodityID.Location = new System.Drawing.Point(71, 4);
            this.tbCommodityID.Name = "tbCommodityID";
            this.tbCommodityID.Size = new System.Drawing.Size(120, 23);
            this.tbCommodityID.TabIndex = 56;
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(197, 6);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityName.TabIndex = 54;
            this.lbCommodityName.Text = "商品名称";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(3, 6);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(56, 17);
            this.lbCommodityID.TabIndex = 55;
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
            this.btnSearch.Location = new System.Drawing.Point(391, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(56, 21);
            this.btnSearch.Style = OwnDrawControl.ControlStyleEnum.BlueGradual;
            this.btnSearch.TabIndex = 33;
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // IssuePurchaseTradeQuery
            // 
            this.Controls.Add(this.pnlPurchaseTradeQuery);
            this.Name = "IssuePurchaseTradeQuery";
            this.Size = new System.Drawing.Size(592, 213);
            this.pnlPurchaseTradeQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchaseTradeQuery)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 认购缴款统计
        /// </summary>
        /// <param name="trade"></param>
        public IssuePurchaseTradeQuery(IssueTrade trade)
        {
            // InitializeComponent has to run first, because every following line reads controls
            // that it creates.
            this.InitializeComponent();
            this.issueTrade = trade;
            this.currentDgv = this.dgvPurchaseTradeQuery;
            this.nodeName = "IssuePurchaseorderQuery";
            this.SetColor();

            IssueTradeView.Handle.DataGridViewCommon.SetDgvStyle(this.dgvPurchaseTradeQuery);
            // This loads the column setup from the named ini file and section. CreateDataTable
            // builds columns from it later, so the columns are not fixed in this class.
            this.InitColumnInfo("IssuePurchasetradeQuery.ini", "IssuePurchasetradeQuery");
            // Styling runs after InitializeComponent because it rescales and repositions the
            // controls the designer placed.
            this.SetControlStyle();
            // The resource strings replace the hard-coded captions set by the designer.
            this.SetTextInfo();
        }

        protected override void SetColor()
        {
            this.BackColor = SysColors.IssueDgvBackColor;
            this.ForeColor = SysColors.ForeColor;
            IssueTradeView.Handle.ControlColorSet.SetColor(this.tbCommodityID);
            IssueTradeView.Handle.ControlColorSet.SetColor(this.tbCommodityName);
            this.btnSearch.ForeColor = SysColors.ButtonForeColor;
            this.btnSearch.BackColor = SysColors.SelectButtonBackColor;
            this.btnSearch.FlatAppearance.MouseOverBackColor = SysColors.SelectButtonMouseMoveBackColor;
            this.btnSearch.FlatAppearance.MouseDownBackColor = SysColors.SelectButtonBackColor;
            this.btnReset.BackColor = SysColors.RefreshButtonBackColor;
            this.btnReset.ForeColor = SysColors.ButtonForeColor;
            this.btnReset.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            this.btnReset.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
        }

        private void SetTextInfo()
        {
            this.lbCommodityID.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityID");
            this.lbCommodityName.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("CommodityName");
            this.btnSearch.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnSearch");
            this.btnReset.Text = IssueMemoryData.GetInstance().IssueResourceManager.GetString("BtnReset");
        }

        protected override void SetControlStyle()
        {
            // Sub-controls are scaled with the entry keyed by this.Name, which is set to
            // "IssuePurchaseTradeQuery" in InitializeComponent.
            FormStyleConfig.SetSubControlSize(this, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.queryFontScaleX);

            // This centres the code label vertically in the filter panel. With a panel height of
            // 28 and a label height of 17, the result is 28/2 - 17/2 = 14 - 8 = 6 in integer
            // division.
            this.lbCommodityID.Location = new System.Drawing.Point(this.lbCommodityID.Location.X, this.pnlFilter.Height / 2 - lbCommodityID.Height / 2);
            // Each later control takes its Y from CalculateY against a control already placed. The
            // order of these lines matters, because moving one control shifts every control
            // aligned to it.
            this.lbCommodityName.Location = new System.Drawing.Point(lbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityID, lbCommodityName.Height));
            this.tbCommodityID.Location = new System.Drawing.Point(tbCommodityID.Location.X, FormStyleConfig.CalculateY(lbCommodityID, tbCommodityID.Height));
            this.tbCommodityName.Location = new System.Drawing.Point(tbCommodityName.Location.X, FormStyleConfig.CalculateY(lbCommodityName, tbCommodityName.Height));
            this.btnSearch.Location = new System.Drawing.Point(btnSearch.Location.X, FormStyleConfig.CalculateY(tbCommodityName, btnSearch.Height));
            this.btnReset.Location = new System.Drawing.Point(btnReset.Location.X, FormStyleConfig.CalculateY(btnSearch, btnReset.Height));
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="o"></param>
        internal override void FillData(object o)
        {
            // The `as` cast gives null for any other type, and GetIssuePurchaseTradeData treats
            // null like an empty list.
            List<IssuePurchasetradeQueryResultCollectionVO> resultList = o as List<IssuePurchasetradeQueryResultCollectionVO>;
            // The filter is rebuilt from the current text boxes before binding, so fresh data is
            // shown with the filter the user sees.
            this.CreateSql();
            this.dataTable = this.GetIssuePurchaseTradeData(resultList);
            this.BindingData("TradeNo");
        }

        /// <summary>
        /// 生成申购中签结果集
        /// </summary>
        private DataTable GetIssuePurchaseTradeData(List<IssuePurchasetradeQueryResultCollectionVO> resultList)
        {
            DataTable resultDataTable = new DataTable("PurchaseTrade");
            try
            {
                this.CreateDataTable(resultDataTable);
                // For null or empty input, the table is returned with its columns but no rows.
                if (resultList == null || resultList.Count == 0)
                {
                    return resultDataTable;
                }

                foreach (IssuePurchasetradeQueryResultCollectionVO resultObject in resultList)
                {
                    DataRow dr = resultDataTable.NewRow();
                    // Not every field may have a column in the configured layout, so each
                    // assignment checks that its column exists. Column names differ from the
                    // source properties here, for example TradePrice goes to CheckedPrice.
                    if (resultDataTable.Columns.Contains("TradeNo"))
                    {
                        dr["TradeNo"] = resultObject.TradeNo;
                    }
                    if (resultDataTable.Columns.Contains("PurchaseID"))
                    {
                        dr["PurchaseID"] = resultObject.PurchaseID;
                    }
                    if (resultDataTable.Columns.Contains("CommodityID"))
                    {
                        dr["CommodityID"] = resultObject.CommodityID;
                    }
                    if (resultDataTable.Columns.Contains("CommodityName"))
                    {
                        // The commodity name comes from the shared commodity collection, keyed by
                        // CommodityID. If the collection is null or the ID is absent, "--" is
                        // shown instead.
                        if (IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection() != null && IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection().ContainsKey(resultObject.CommodityID))
                        {
                            dr["CommodityName"] = IssueTradeView.Handle.CommodityCollectionHandle.GetCommodityCollection()[resultObject.CommodityID].CommodityName;
                        }
                        else
                        {
                            dr["CommodityName"] = "--";
                        }
                    }
                    if (resultDataTable.Columns.Contains("PurchaseStartDate"))
                    {
                        dr["PurchaseStartDate"] = resultObject.StartDate;
                    }
                    if (resultDataTable.Columns.Contains("PurchaseEndDate"))
                    {
                        dr["PurchaseEndDate"] = resultObject.EndDate;
                    }
                    if (resultDataTable.Columns.Contains("CheckedPrice"))
                    {
                        dr["CheckedPrice"] = resultObject.TradePrice;
                    }
                    if (resultDataTable.Columns.Contains("CheckedQuantity"))
                    {
                        dr["CheckedQuantity"] = resultObject.TradeQuantity;
                    }
                    if (resultDataTable.Columns.Contains("CheckedTime"))
                    {
                        dr["CheckedTime"] = resultObject.TradeTime;
                    }
                    if (resultDataTable.Columns.Contains("Payment"))
                    {
                        dr["Payment"] = resultObject.Payment;
                    }
                    // "TumoverFee" must match the exact spelling that AddTotalRows reads.
                    if (resultDataTable.Columns.Contains("TumoverFee"))
                    {
                        dr["TumoverFee"] = resultObject.Fee;
                    }
                    resultDataTable.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("申购中签数据集生成datatable出错：" + ex.Message);
            }

            return resultDataTable;
        }

        /// <summary>
        /// 添加合计行
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="dgv"></param>
        protected override void AddTotalRows(DataView dataView, DataGridView dgv)
        {
            // No total is added for zero or one row, because a total of a single record adds
            // nothing.
            if (dataView == null || dataView.Count <= 1)
            {
                return;
            }
            try
            {
                // A summary row left by an earlier call is removed first. Without this, the
                // previous totals would be summed again into the new total.
                if (dataView[dataView.Count - 1].Row["CommodityID"].ToString() == ResourceFields.Totalize)
                {
                    dataView.AllowDelete = true;
                    dataView.Delete(dataView.Count - 1);
                }
                // The count is checked again because removing the old total may leave only one
                // row.
                if (dataView.Count > 1)
                {
                    long CheckedQuantityTotal = 0L;
                    double paymentTotal = 0.0d;
                    double TurnoverFeeTotal = 0.0d;
                    // Every row must hold numeric text in these three columns. Otherwise Parse
                    // throws, the catch logs it, and no total row is added. For example,
                    // quantities 100 and 200 with payments 1000.5 and 2000 give 300 and 3000.5.
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        CheckedQuantityTotal += long.Parse(dataView[i].Row["CheckedQuantity"].ToString());
                        paymentTotal += double.Parse(dataView[i].Row["Payment"].ToString());
                        TurnoverFeeTotal += double.Parse(dataView[i].Row["TumoverFee"].ToString());
                    }
                    // The summary row is marked by the Totalize value in CommodityID, which is how
                    // the check above finds it. Only the summed columns are filled, and the values
                    // are stored as strings.
                    DataRowView drNew = dataView.AddNew();
                    drNew["CommodityID"] = ResourceFields.Totalize;
                    drNew["CheckedQuantity"] = CheckedQuantityTotal.ToString();
                    drNew["Payment"] = paymentTotal.ToString();
                    drNew["TumoverFee"] = TurnoverFeeTotal.ToString();
                }
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("申购中签记录添加合计行出错：" + ex.Message);
            }
        }

        internal override void DataQuery()
        {
            // Fetching is handed to the query object of the IssueTrade passed to the constructor.
            issueTrade.queryData.IssuePurchaseTradeQuery();
        }
        
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt from the boxes before the refresh, so the refresh uses the
            // latest input.
            CreateSql();
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }
          
        /// <summary>
        /// 生成结果查询Sql过滤条件
        /// </summary>
        private void CreateSql()
        {
            // The constant-true "1=1" base lets each condition be appended with " and ...", and it
            // matches every row when both boxes are empty. For an ID of A'1 the result is 1=1 and
            // CommodityID='A''1'. Doubling the quote keeps it inside the literal, and matching is
            // exact equality, not partial.
            this.sql = "1=1";
            if (!string.IsNullOrEmpty(this.tbCommodityID.Text))
            {
                this.sql += string.Format(" and CommodityID='{0}'", this.tbCommodityID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(this.tbCommodityName.Text))
            {
                this.sql += string.Format(" and CommodityName='{0}'", this.tbCommodityName.Text.Replace("'", "''"));
            }
        }

        internal override void MemoryDataQuery()
        {
            // This rebinds the existing dataTable under the current filter without fetching new
            // data.
            BindingData("TradeNo");
        }


        private void btnReset_Click(object sender, EventArgs e)
        {
            this.tbCommodityID.Text = string.Empty;
            this.tbCommodityName.Text = string.Empty;
            
            // Setting "1=1" directly gives the same result CreateSql would give for the now-empty
            // boxes.
            this.sql = "1=1";
            this.ButtonRefreshData(Config.ButtonRefreshTime);
        }
    }
}
